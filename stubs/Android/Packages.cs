// Stand-in for the Xamarin packages the app calls that don't run here: Plugin.Settings, Xamarin.Essentials (Android part), SignaturePad, Play Services Maps.
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidStandIn;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        int GetValueOrDefault(string key, int defaultValue);
        string GetValueOrDefault(string key, string defaultValue);
        bool AddOrUpdateValue(string key, int value);
        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    /// <summary>The app's settings, kept in the device's preferences file (they survive a restart).</summary>
    public static class CrossSettings
    {
        public static Abstractions.ISettings Current { get; } = new FileSettings();

        sealed class FileSettings : Abstractions.ISettings
        {
            static SharedPreferences Prefs => SharedPreferences.Open(Host.PackageName + ".xam_settings");

            public int GetValueOrDefault(string key, int defaultValue) => Prefs.GetInt(key, defaultValue);

            public string GetValueOrDefault(string key, string defaultValue) => Prefs.GetString(key, defaultValue);

            public bool AddOrUpdateValue(string key, int value) => AddOrUpdateValue(key, value.ToString());

            public bool AddOrUpdateValue(string key, string value)
            {
                Prefs.Edit().PutString(key, value).Apply();
                return true;
            }
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Does nothing with the activity or bundle, where Xamarin.Essentials uses them to set up
        /// its tracking of the current activity.
        /// </summary>
        public static void Init(Android.App.Activity activity, Bundle bundle) { }
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) { FullPath = fullPath; }

        internal string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public string Title { get; set; }
        public ShareFile File { get; set; }
    }

    /// <summary>Sharing hands the file to the system's share sheet: the device records it.</summary>
    public static class Share
    {
        /// <summary>
        /// Only records the request and completes at once, where Xamarin.Essentials starts the
        /// system share activity for the file.
        /// </summary>
        public static Task RequestAsync(ShareFileRequest request)
        {
            if (request?.File == null) throw new ArgumentNullException(nameof(request));
            if (!System.IO.File.Exists(request.File.FullPath)) throw new FileNotFoundException("Share file not found", request.File.FullPath);
            Host.Record("share", (request.Title != null ? request.Title + ": " : "") + request.File.FullPath);
            return Task.CompletedTask;
        }
    }
}

namespace Xamarin.Controls
{
    /// <summary>A signature pad: blank until the device draws on it (sign command), its image is the strokes on white.</summary>
    public class SignaturePadView : Android.Widget.RelativeLayout
    {
        internal readonly List<(float X, float Y)[]> Strokes = new List<(float X, float Y)[]>();

        public SignaturePadView(Context context) : base(context) { }

        const float StrokeWidth = 3;

        public void Clear() => Strokes.Clear();

        internal void AddStroke((float X, float Y)[] points) => Strokes.Add(points);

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
            canvas.DrawColor(Color.White);
            var paint = new Paint { Color = Color.Black, StrokeWidth = StrokeWidth };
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
            yield return Strokes.Count == 0 ? "blank" : $"signed ({Strokes.Count} strokes)";
            foreach (var s in base.ShownState()) yield return s;
        }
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
        internal LatLng Position { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
    }
}

namespace Android.Gms.Maps
{
    public static class MapsInitializer
    {
        /// <summary>
        /// Does nothing here, where Play Services sets up the maps library for the given context.
        /// </summary>
        public static void Initialize(Context context) { }
    }

    public class CameraUpdate : Java.Lang.Object
    {
    }

    public static class CameraUpdateFactory
    {
        /// <summary>
        /// The position is ignored and every update is the same empty object, which MoveCamera also
        /// ignores, so the camera never moves, where the real map moves its camera to the given
        /// point.
        /// </summary>
        public static CameraUpdate NewLatLng(Model.LatLng latLng) => new CameraUpdate();
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;
        public bool MapToolbarEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
    }

    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    /// <summary>A layout's map fragment: its map is ready once the screen is made (the callback runs when the UI is idle).</summary>
    public class MapFragment : global::Android.App.Fragment
    {
        public void GetMapAsync(IOnMapReadyCallback callback) => Host.Loop.Post(() => callback.OnMapReady(new GoogleMap()));
    }

    /// <summary>A map without tiles: the markers it is given are recorded.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        public UiSettings UiSettings { get; } = new UiSettings();

        public event EventHandler<MapClickEventArgs> MapClick;

        public Model.Marker AddMarker(Model.MarkerOptions options)
        {
            Host.Record("map", $"marker {options.Position?.Latitude} {options.Position?.Longitude}");
            return new Model.Marker();
        }

        public void MoveCamera(CameraUpdate update) { }

        /// <summary>The device has no command that taps the map: MapClick is never raised.</summary>
        public class MapClickEventArgs : EventArgs
        {
        }
    }
}
