// Stand-in for the Android platform: namespaces the app imports without using anything from them (one platform type each).
namespace Android.Graphics.Pdf
{
    /// <summary>
    /// Each platform type in this file has an empty body, while the real class has the members the
    /// platform defines, so code that calls any of them fails to compile here.
    /// </summary>
    public class PdfDocument : Java.Lang.Object { }
}

namespace Android.Hardware
{
    public class SensorManager : Java.Lang.Object { }
}

namespace Android.Media.Session
{
    public class MediaSession : Java.Lang.Object { }
}

namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object { }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object { }
}

namespace Android.Service.QuickSettings
{
    public class TileService : Java.Lang.Object { }
}

namespace Android.Text.Format
{
    public class DateUtils : Java.Lang.Object { }
}

namespace Android.Text.Method
{
    public class DigitsKeyListener : Java.Lang.Object { }
}

namespace Android.Views.Accessibility
{
    public class AccessibilityEvent : Java.Lang.Object { }
}

namespace Android.Content
{
    public class ClipData : Java.Lang.Object { }
}

namespace AndroidX.AppCompat.Content.Res
{
    public static class AppCompatResources { }
}

namespace AndroidX.AppCompat.View.Menu
{
    public class MenuBuilder : Java.Lang.Object { }
}

namespace AndroidX.Core.View
{
    public static class ViewCompat { }
}

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : Java.Lang.Object { }
}

namespace AndroidX.RecyclerView.Widget.Util
{
    public class ThreadUtil : Java.Lang.Object { }
}

namespace Google.Android.Material.AppBar
{
    public class AppBarLayout : Java.Lang.Object { }
}

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : Java.Lang.Object { }
}

namespace Google.Android.Material.Bottomsheet
{
    public class BottomSheetDialog : Java.Lang.Object { }
}

namespace Google.Android.Material.Button
{
    public class MaterialButton : Java.Lang.Object { }
}

namespace Google.Android.Material.DatePicker
{
    public class MaterialDatePicker : Java.Lang.Object { }
}

namespace Google.Android.Material.MaterialSwitch
{
    public class MaterialSwitch : Java.Lang.Object { }
}

namespace Google.Android.Material.Slider
{
    public class Slider : Java.Lang.Object { }
}

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : Java.Lang.Object { }
}

namespace Java.IO
{
    public class FileReader : Java.Lang.Object { }
    public class BufferedReader : Java.Lang.Object { }
}

namespace Java.Lang.Reflect
{
    public class Modifier : Java.Lang.Object { }
}

namespace Java.Security
{
    public class KeyStore : Java.Lang.Object { }
}

namespace Java.Sql
{
    /// <summary>
    /// Derives from System.Exception here, where the Xamarin binding derives it from
    /// Java.Lang.Exception.
    /// </summary>
    public class SQLException : System.Exception { }
}

namespace Java.Util
{
    public class GregorianCalendar : Java.Lang.Object { }
}

namespace Org.Apache.Http.Client.Methods
{
    public class HttpGet : Java.Lang.Object { }
}

namespace Xamarin.Google.Crypto.Tink.Signature
{
    public class SignatureConfig : Java.Lang.Object { }
}

namespace Xamarin.Essentials
{
    public static class Permissions { }
}

namespace SignaturePad
{
    /// <summary>The signature pad package's own namespace (its view is Xamarin.Controls.SignaturePadView).</summary>
    public static class SignaturePadInfo { }
}

namespace Android.Database.Sqlite
{
    public class SQLiteOpenHelper : Java.Lang.Object { }
}
