// Stand-in for the Android platform: Android.Graphics (colours, bitmaps kept as pixels and written as PNG, drawables).
using System.Globalization;
using System.IO.Compression;
using AndroidStandIn;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        internal Color(int argb) { this.argb = argb; }
        internal Color(int r, int g, int b) { argb = 0xff << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff); }

        public int ToArgb() => argb;

        internal static Color Black => new Color(unchecked((int)0xff000000));
        internal static Color White => new Color(unchecked((int)0xffffffff));
        public static Color DarkGray => new Color(unchecked((int)0xffa9a9a9));
        public static Color LightGray => new Color(unchecked((int)0xffd3d3d3));
        public static Color WhiteSmoke => new Color(unchecked((int)0xfff5f5f5));

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);
        public static int GetRedComponent(int color) => (color >> 16) & 0xff;
        public static int GetGreenComponent(int color) => (color >> 8) & 0xff;
        public static int GetBlueComponent(int color) => color & 0xff;

        /// <summary>#RRGGBB or #AARRGGBB, as Android parses them.</summary>
        public static Color ParseColor(string colorString)
        {
            // Android also accepts some colour names, such as "red" or "gray". This stub throws
            // ArgumentException for any string that doesn't start with '#'.
            var hex = colorString != null && colorString.StartsWith("#") ? colorString.Substring(1) : "";
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
            {
                throw new ArgumentException("Unknown color: " + colorString);
            }
            if (hex.Length == 6) value |= 0xff000000;
            return new Color(unchecked((int)value));
        }

        public override string ToString() => "#" + argb.ToString("x8");
    }

    public enum TypefaceStyle
    {
        Bold = 1,
    }

    public class Typeface : Java.Lang.Object
    {
    }

    public class Paint : Java.Lang.Object
    {
        internal Color Color { get; set; } = Color.Black;
        /// <summary>
        /// Android's Paint starts with a stroke width of 0 (hairline), not 1. DrawLine here draws
        /// both as one pixel wide, because half comes out as 0 for each.
        /// </summary>
        internal float StrokeWidth { get; set; } = 1;
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class PorterDuffColorFilter : ColorFilter
    {
        /// <summary>
        /// The mode is ignored and only the colour is kept. Drawable.Draw then fills the whole
        /// canvas with that colour instead of tinting the pixels it draws.
        /// </summary>
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; }
        internal Color Color { get; }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            public static Mode SrcIn { get; } = new Mode();
        }
    }

    /// <summary>A bitmap of ARGB pixels; Compress writes a real PNG.</summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        internal readonly int[] Pixels;

        internal Bitmap(int width, int height, int[] pixels)
        {
            Width = width;
            Height = height;
            Pixels = pixels ?? new int[width * height];
        }

        internal int Width { get; }
        internal int Height { get; }
        public int ByteCount => Width * Height * 4;

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, null);

        internal static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight)
        {
            var pixels = new int[dstWidth * dstHeight];
            for (var y = 0; y < dstHeight; y++)
            {
                for (var x = 0; x < dstWidth; x++)
                {
                    pixels[y * dstWidth + x] = src.Pixels[(y * src.Height / dstHeight) * src.Width + x * src.Width / dstWidth];
                }
            }
            return new Bitmap(dstWidth, dstHeight, pixels);
        }

        internal void SetPixel(int x, int y, int color) => Pixels[y * Width + x] = color;

        internal void EraseColor(int color) => Array.Fill(Pixels, color);

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            Png.Write(this, stream);
            return true;
        }

        public void CopyPixelsToBuffer(Java.Nio.ByteBuffer dst) => dst.Put(Rgba());

        /// <summary>The pixels as bytes, red, green, blue and alpha each.</summary>
        internal byte[] Rgba()
        {
            var bytes = new byte[ByteCount];
            for (var i = 0; i < Pixels.Length; i++)
            {
                var p = Pixels[i];
                bytes[i * 4] = (byte)(p >> 16);
                bytes[i * 4 + 1] = (byte)(p >> 8);
                bytes[i * 4 + 2] = (byte)p;
                bytes[i * 4 + 3] = (byte)(p >> 24);
            }
            return bytes;
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            /// <summary>
            /// Android rounds InSampleSize down to a power of two. This stub divides by the exact
            /// value, so 3 gives a third of each side, where Android gives half.
            /// </summary>
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        /// <summary>PNG files are read; anything else gives null, as Android does for what it can't decode.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts) =>
            File.Exists(pathName) ? Decode(File.ReadAllBytes(pathName), opts) : null;

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => Decode(data[offset..(offset + length)], null);

        static Bitmap Decode(byte[] bytes, Options opts)
        {
            var bitmap = Png.Read(bytes, opts?.InJustDecodeBounds == true, out var width, out var height);
            if (opts != null)
            {
                // After a full decode, Android reports the scaled size here, and after a failed
                // decode it reports -1. This stub always stores the file's own size, or 0 when the
                // bytes are not a PNG.
                opts.OutWidth = width;
                opts.OutHeight = height;
                if (opts.InJustDecodeBounds) return null;
                if (bitmap != null && opts.InSampleSize > 1)
                {
                    bitmap = Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, width / opts.InSampleSize), Math.Max(1, height / opts.InSampleSize));
                }
            }
            return bitmap;
        }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap) { this.bitmap = bitmap; }

        public int Width => bitmap.Width;
        public int Height => bitmap.Height;

        /// <summary>
        /// Android's DrawColor blends the colour over the existing pixels (source-over). This stub
        /// overwrites them, so a translucent colour replaces what was drawn instead of tinting it.
        /// </summary>
        internal void DrawColor(Color color) => bitmap.EraseColor(color.ToArgb());

        /// <summary>A straight line of the paint's colour and width.</summary>
        internal void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
            var steps = (int)Math.Max(1, Math.Max(Math.Abs(stopX - startX), Math.Abs(stopY - startY)));
            // Each point is stamped as a square of side 2*half+1, so an even width such as 2 comes
            // out three pixels wide. Android strokes the exact width.
            var half = (int)Math.Max(0, paint.StrokeWidth / 2);
            for (var i = 0; i <= steps; i++)
            {
                var x = (int)Math.Round(startX + (stopX - startX) * i / steps);
                var y = (int)Math.Round(startY + (stopY - startY) * i / steps);
                for (var dy = -half; dy <= half; dy++)
                {
                    for (var dx = -half; dx <= half; dx++)
                    {
                        if (x + dx >= 0 && y + dy >= 0 && x + dx < bitmap.Width && y + dy < bitmap.Height)
                        {
                            bitmap.SetPixel(x + dx, y + dy, paint.Color.ToArgb());
                        }
                    }
                }
            }
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Drawable() { }
        internal Drawable(int resourceId) { ResourceId = resourceId; }

        internal int ResourceId { get; }
        internal ColorFilter ColorFilter { get; private set; }

        /// <summary>
        /// Android's base Drawable reports -1 for intrinsic width and height. This stub always
        /// reports 48.
        /// </summary>
        public int IntrinsicWidth => 48;
        public int IntrinsicHeight => 48;

        /// <summary>
        /// The body is empty, so the bounds are dropped. Android keeps them for drawing and for
        /// getBounds.
        /// </summary>
        public void SetBounds(int left, int top, int right, int bottom) { }

        public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

        /// <summary>A placeholder drawable paints its filter colour (or nothing).</summary>
        public void Draw(Canvas canvas)
        {
            if (ColorFilter is PorterDuffColorFilter filter) canvas.DrawColor(filter.Color);
        }
    }

    /// <summary>Nothing on the device makes one (its drawables are resources); the app looks for it.</summary>
    public class BitmapDrawable : Drawable
    {
        public Bitmap Bitmap { get; }
    }
}

namespace AndroidStandIn
{
    /// <summary>PNG writing (RGBA, 8 bit) and reading (8-bit grey, RGB and RGBA, not interlaced).</summary>
    internal static class Png
    {
        static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
        {
            var c = (uint)n;
            for (var k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        static uint Crc(byte[] type, byte[] data)
        {
            var c = 0xffffffff;
            foreach (var b in type.Concat(data)) c = crcTable[(c ^ b) & 0xff] ^ (c >> 8);
            return c ^ 0xffffffff;
        }

        static void WriteUInt(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var t = System.Text.Encoding.ASCII.GetBytes(type);
            WriteUInt(s, (uint)data.Length);
            s.Write(t);
            s.Write(data);
            WriteUInt(s, Crc(t, data));
        }

        internal static void Write(Android.Graphics.Bitmap bitmap, Stream stream)
        {
            stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            WriteUInt(header, (uint)bitmap.Width);
            WriteUInt(header, (uint)bitmap.Height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(stream, "IHDR", header.ToArray());
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, leaveOpen: true))
            {
                // Each row: filter type 0 (none), then the row's RGBA bytes.
                var rgba = bitmap.Rgba();
                var stride = bitmap.Width * 4;
                for (var y = 0; y < bitmap.Height; y++)
                {
                    z.WriteByte(0);
                    z.Write(rgba, y * stride, stride);
                }
            }
            Chunk(stream, "IDAT", raw.ToArray());
            Chunk(stream, "IEND", Array.Empty<byte>());
        }

        static int ReadInt(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];

        internal static Android.Graphics.Bitmap Read(byte[] bytes, bool boundsOnly, out int width, out int height)
        {
            width = height = 0;
            if (bytes.Length < 33 || bytes[0] != 137 || bytes[1] != 80 || bytes[2] != 78 || bytes[3] != 71) return null;
            width = ReadInt(bytes, 16);
            height = ReadInt(bytes, 20);
            if (boundsOnly) return null;
            int depth = bytes[24], colorType = bytes[25], interlace = bytes[28];
            var channels = colorType switch { 0 => 1, 2 => 3, 4 => 2, 6 => 4, _ => 0 };
            if (depth != 8 || channels == 0 || interlace != 0) return null;
            var idat = new MemoryStream();
            for (var i = 8; i + 8 <= bytes.Length;)
            {
                var length = ReadInt(bytes, i);
                var type = System.Text.Encoding.ASCII.GetString(bytes, i + 4, 4);
                if (type == "IDAT") idat.Write(bytes, i + 8, length);
                i += 12 + length;
            }
            idat.Position = 0;
            var data = new MemoryStream();
            using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(data);
            var raw = data.ToArray();
            var stride = width * channels;
            var previous = new byte[stride];
            var current = new byte[stride];
            var pixels = new int[width * height];
            for (var y = 0; y < height; y++)
            {
                var filter = raw[y * (stride + 1)];
                Array.Copy(raw, y * (stride + 1) + 1, current, 0, stride);
                for (var x = 0; x < stride; x++)
                {
                    int a = x >= channels ? current[x - channels] : 0, b = previous[x], c = x >= channels ? previous[x - channels] : 0;
                    current[x] = (byte)(current[x] + filter switch
                    {
                        1 => a,
                        2 => b,
                        3 => (a + b) / 2,
                        4 => Paeth(a, b, c),
                        _ => 0,
                    });
                }
                for (var x = 0; x < width; x++)
                {
                    var o = x * channels;
                    int r, g, bl, al = 255;
                    switch (channels)
                    {
                        case 1: r = g = bl = current[o]; break;
                        case 2: r = g = bl = current[o]; al = current[o + 1]; break;
                        case 3: r = current[o]; g = current[o + 1]; bl = current[o + 2]; break;
                        default: r = current[o]; g = current[o + 1]; bl = current[o + 2]; al = current[o + 3]; break;
                    }
                    pixels[y * width + x] = al << 24 | r << 16 | g << 8 | bl;
                }
                (previous, current) = (current, previous);
            }
            return new Android.Graphics.Bitmap(width, height, pixels);
        }

        static int Paeth(int a, int b, int c)
        {
            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }
    }
}
