// Stand-in for the Xamarin packages the app calls that don't run here: Plugin.Settings, Xamarin.Essentials (Android part), SignaturePad, Play Services Maps.
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        int GetValueOrDefault(string key, int defaultValue, string fileName = null);
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        bool AddOrUpdateValue(string key, int value, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        void Remove(string key, string fileName = null);
    }
}

namespace Plugin.Settings
{
    /// <summary>The app's settings, kept in the device's preferences file (they survive a restart).</summary>
    public static class CrossSettings
    {
        static Abstractions.ISettings current;

        public static Abstractions.ISettings Current => current ??= new FileSettings();

        internal static void Reset() => current = null;

        sealed class FileSettings : Abstractions.ISettings
        {
            static ISharedPreferences Prefs(string fileName) => SharedPreferences.Open(fileName ?? Host.PackageName + ".xam_settings");

            public int GetValueOrDefault(string key, int defaultValue, string fileName = null) => Prefs(fileName).GetInt(key, defaultValue);

            public string GetValueOrDefault(string key, string defaultValue, string fileName = null) => Prefs(fileName).GetString(key, defaultValue);

            public bool AddOrUpdateValue(string key, int value, string fileName = null) => Prefs(fileName).Edit().PutInt(key, value).Commit();

            public bool AddOrUpdateValue(string key, string value, string fileName = null) => Prefs(fileName).Edit().PutString(key, value).Commit();

            public void Remove(string key, string fileName = null) => Prefs(fileName).Edit().Remove(key).Commit();
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Bundle bundle) { }

        public static void Init(Android.App.Application application) { }
    }

    public abstract class ShareRequestBase
    {
        public string Title { get; set; }
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) : this(fullPath, null) { }

        public ShareFile(string fullPath, string contentType)
        {
            FullPath = fullPath;
            ContentType = contentType;
        }

        public string FullPath { get; }
        public string ContentType { get; }
        public string FileName => Path.GetFileName(FullPath);
    }

    public class ShareFileRequest : ShareRequestBase
    {
        public ShareFileRequest() { }
        public ShareFileRequest(string title, ShareFile file) { Title = title; File = file; }

        public ShareFile File { get; set; }
    }

    public class ShareTextRequest : ShareRequestBase
    {
        public string Text { get; set; }
    }

    /// <summary>Sharing hands the file to the system's share sheet: the device records it.</summary>
    public static class Share
    {
        internal static void Reset() { }

        public static Task RequestAsync(ShareFileRequest request)
        {
            if (request?.File == null) throw new ArgumentNullException(nameof(request));
            if (!System.IO.File.Exists(request.File.FullPath)) throw new FileNotFoundException("Share file not found", request.File.FullPath);
            Host.Record("share", (request.Title != null ? request.Title + ": " : "") + request.File.FullPath);
            return Task.CompletedTask;
        }

        public static Task RequestAsync(ShareTextRequest request)
        {
            Host.Record("share", (request.Title != null ? request.Title + ": " : "") + request.Text);
            return Task.CompletedTask;
        }
    }
}

namespace Xamarin.Controls
{
    /// <summary>A signature pad: blank until the device draws on it (sign command), its image is the strokes on white.</summary>
    public class SignaturePadView : Android.Widget.RelativeLayout
    {
        internal readonly List<PointF[]> Strokes = new List<PointF[]>();

        public SignaturePadView(Context context) : base(context) { }
        public SignaturePadView(Context context, IAttributeSet attrs) : base(context) { }

        public bool IsBlank => Strokes.Count == 0;
        public Color StrokeColor { get; set; } = Color.Black;
        public float StrokeWidth { get; set; } = 3;
        public Color BackgroundColor { get; set; } = Color.White;

        public event EventHandler StrokeCompleted;
        public event EventHandler Cleared;

        public void Clear()
        {
            Strokes.Clear();
            Cleared?.Invoke(this, EventArgs.Empty);
        }

        internal void AddStroke(PointF[] points)
        {
            Strokes.Add(points);
            StrokeCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The signature on a white bitmap the size of what was drawn (cropped, or the whole pad).</summary>
        public Bitmap GetImage(bool shouldCrop = true, bool keepAspectRatio = true)
        {
            const int padWidth = 600, padHeight = 300;
            var points = Strokes.SelectMany(s => s).ToList();
            float left = 0, top = 0, width = padWidth, height = padHeight;
            if (shouldCrop && points.Count > 0)
            {
                left = points.Min(p => p.X) - StrokeWidth;
                top = points.Min(p => p.Y) - StrokeWidth;
                width = Math.Max(1, points.Max(p => p.X) + StrokeWidth - left + 1);
                height = Math.Max(1, points.Max(p => p.Y) + StrokeWidth - top + 1);
            }
            var bitmap = Bitmap.CreateBitmap((int)width, (int)height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            canvas.DrawColor(BackgroundColor);
            var paint = new Paint { Color = StrokeColor, StrokeWidth = StrokeWidth };
            foreach (var stroke in Strokes)
            {
                for (var i = 1; i < stroke.Length; i++)
                {
                    canvas.DrawLine(stroke[i - 1].X - left, stroke[i - 1].Y - top, stroke[i].X - left, stroke[i].Y - top, paint);
                }
            }
            return bitmap;
        }

        internal override IEnumerable<string> ShownState()
        {
            yield return IsBlank ? "blank" : $"signed ({Strokes.Count} strokes)";
            foreach (var s in base.ShownState()) yield return s;
        }
    }
}

namespace Android.Graphics
{
    public struct PointF
    {
        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) { Position = options.Position; Title = options.Title; }

        public LatLng Position { get; }
        public string Title { get; }
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public static class MapsInitializer
    {
        public static void Initialize(Context context) { }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(Model.LatLng target) { Target = target; }
        internal Model.LatLng Target { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(Model.LatLng latLng) => new CameraUpdate(latLng);

        public static CameraUpdate NewLatLngZoom(Model.LatLng latLng, float zoom) => new CameraUpdate(latLng);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;
        public bool MapToolbarEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; }
    }

    /// <summary>A map without tiles: it keeps its markers and camera target, and records them.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        internal readonly List<Model.Marker> Markers = new List<Model.Marker>();

        public UiSettings UiSettings { get; } = new UiSettings();
        internal Model.LatLng CameraTarget { get; private set; }

        public event EventHandler<MapClickEventArgs> MapClick;

        public Model.Marker AddMarker(Model.MarkerOptions options)
        {
            var marker = new Model.Marker(options);
            Markers.Add(marker);
            Host.Record("map", $"marker {options.Position?.Latitude} {options.Position?.Longitude}");
            return marker;
        }

        public void MoveCamera(CameraUpdate update) => CameraTarget = update.Target;

        public void AnimateCamera(CameraUpdate update) => CameraTarget = update.Target;

        public void Clear() => Markers.Clear();

        internal void Click(Model.LatLng point) => MapClick?.Invoke(this, new MapClickEventArgs(point));

        public class MapClickEventArgs : EventArgs
        {
            public MapClickEventArgs(Model.LatLng point) { Point = point; }
            public Model.LatLng Point { get; }
        }
    }

    public class MapView : Android.Widget.FrameLayout
    {
        readonly GoogleMap map = new GoogleMap();

        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context) { }

        public void GetMapAsync(IOnMapReadyCallback callback) => Host.Loop.Post(() => callback.OnMapReady(map));

        public void OnCreate(Bundle savedInstanceState) { }
        public void OnResume() { }
    }
}
