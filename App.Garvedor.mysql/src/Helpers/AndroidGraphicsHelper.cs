/*
 * Converts between Android bitmaps, drawables, byte arrays and colours. It copies raw pixels,
 * encodes PNG, decodes bytes back to a Bitmap, renders any Drawable into a Bitmap and builds
 * opaque colours from packed ints or colour resources. DrawbleToPngBytes chains DrawableToBitmap
 * into BitmapToPngBytes. The colour-resource methods resolve through the application context and
 * then go through GetColorFromInteger.
 */
using System;
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;
using Java.Nio;

namespace App.Garvedor.mysql.Helpers
{
    public static class AndroidGraphicsHelper
    {
        /// <summary>
        /// Returns raw pixel memory, not an encoded image: ByteCount bytes in the bitmap's own
        /// config layout, so a 10×10 ARGB_8888 bitmap gives 400 bytes. A null bitmap gives an empty
        /// array.
        /// </summary>
        public static byte[] BitmapToBytes(Bitmap bitmap)
        {
            var bytes = Array.Empty<byte>();

            if (bitmap == null) return bytes;

            int size = bitmap.ByteCount;
            ByteBuffer buffer = ByteBuffer.Allocate(size);
            bitmap.CopyPixelsToBuffer(buffer);
            // CopyPixelsToBuffer leaves the position at the end; without Rewind, Get would find no
            // bytes left to read.
            buffer.Rewind();
            bytes = new byte[size];
            buffer.Get(bytes);

            return bytes;
        }

        /// <summary>
        /// PNG is lossless, so Android ignores the quality value for this format.
        /// </summary>
        public static byte[] BitmapToPngBytes(Bitmap bitmap, int quality = 100)
        {
            var bytes = Array.Empty<byte>();

            if (bitmap == null) return bytes;

            var stream = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Png, quality, stream);
            bytes = stream.ToArray();
            stream.Close();

            return bytes;
        }

        /// <summary>
        /// Null or empty input returns null; otherwise BitmapFactory decodes the bytes, and it
        /// returns null itself for data it cannot decode.
        /// </summary>
        public static Bitmap BytesToBitmap(this byte[] bytes)
        {
            if (bytes?.Length > 0)
            {
                return BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            }
            return null;
        }

        /// <summary>
        /// A BitmapDrawable yields its own Bitmap, or null if it has none. Any other drawable is
        /// drawn onto a new ARGB_8888 bitmap of its intrinsic size.
        /// </summary>
        public static Bitmap DrawableToBitmap(Drawable drawable)
        {
            Bitmap bitmap = null;

            if (drawable != null && drawable is BitmapDrawable)
            {
                BitmapDrawable bitmapDrawable = (BitmapDrawable)drawable;
                if (bitmapDrawable.Bitmap != null)
                {
                    bitmap = bitmapDrawable.Bitmap;
                }
            }
            else
            {
                // A drawable with no intrinsic size, such as a plain colour that reports -1, gets
                // a 1×1 bitmap; both sides fall back together when either one is not positive.
                var width = drawable.IntrinsicWidth <= 0 || drawable.IntrinsicHeight <= 0 ? 1 : drawable.IntrinsicWidth;
                var height = drawable.IntrinsicWidth <= 0 || drawable.IntrinsicHeight <= 0 ? 1 : drawable.IntrinsicHeight;

                bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);

                Canvas canvas = new Canvas(bitmap);
                drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
                drawable.Draw(canvas);
            }

            return bitmap;
        }

        public static byte[] DrawbleToPngBytes(Drawable drawable, int quality = 100)
        {
            return BitmapToPngBytes(DrawableToBitmap(drawable), quality);
        }

        public static Color GetColorFromInteger(int color)
        {
            // Keeps red, green and blue but sets alpha to 255, so 0x80FF0000 (half-transparent
            // red) becomes opaque 0xFFFF0000.
            return Color.Rgb(Color.GetRedComponent(color), Color.GetGreenComponent(color), Color.GetBlueComponent(color));
        }

        public static Color GetColorFromResourceId(int colorId)
        {
            return GetColorFromInteger(AndroidX.Core.Content.ContextCompat.GetColor(Android.App.Application.Context, colorId));
        }

        public static Color GetColorFromResource(int colorId)
        {
            return GetColorFromInteger(AndroidX.Core.Content.ContextCompat.GetColor(Android.App.Application.Context, colorId));
        }
    }
}
