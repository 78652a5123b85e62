using System.Reflection;
using AndroidStandIn;
using Android.Views;
using App.Garvedor.mysql;

namespace App.Tests
{
    /// <summary>
    /// The app's layouts against its code: every layout the code names inflates on the device, and each
    /// screen class finds, in the layouts it inflates, the ids it looks up with the view types it casts to.
    /// The table (Data/screen-lookups.txt) lists those lookups as the code makes them, inherited ones
    /// included (a drawer screen's toolbar and drawer, a dialog's title and buttons).
    /// </summary>
    public class LayoutsTests : IClassFixture<LayoutsTests.BootedDevice>
    {
        /// <summary>One device for the class: layouts need the app's resources, not its data.</summary>
        public sealed class BootedDevice : IDisposable
        {
            readonly string home = Directory.CreateTempSubdirectory("garvedor-layouts-").FullName;
            readonly Device device;

            public BootedDevice() { device = Device.Boot(home, launch: false); }

            public void Dispose()
            {
                device.Dispose();
                Directory.Delete(home, true);
            }
        }

        public LayoutsTests(BootedDevice device) { }

        static readonly Dictionary<string, Type> ViewTypes = new[]
        {
            typeof(Android.Views.View), typeof(Android.Widget.TextView), typeof(Android.Widget.EditText),
            typeof(Android.Widget.AutoCompleteTextView), typeof(Android.Widget.Button), typeof(Android.Widget.CheckBox),
            typeof(Android.Widget.RadioButton), typeof(Android.Widget.RadioGroup), typeof(Android.Widget.ToggleButton),
            typeof(Android.Widget.ImageView), typeof(Android.Widget.ImageButton), typeof(Android.Widget.Spinner),
            typeof(Android.Widget.ListView), typeof(Android.Widget.LinearLayout), typeof(Android.Widget.RelativeLayout),
            typeof(Android.Widget.ScrollView), typeof(Android.Widget.ProgressBar), typeof(Android.Webkit.WebView),
            typeof(AndroidX.AppCompat.Widget.Toolbar), typeof(AndroidX.AppCompat.Widget.AppCompatButton),
            typeof(AndroidX.DrawerLayout.Widget.DrawerLayout), typeof(AndroidX.Core.Widget.NestedScrollView),
            typeof(Google.Android.Material.Navigation.NavigationView), typeof(Google.Android.Material.Tabs.TabLayout),
            typeof(Google.Android.Material.FloatingActionButton.FloatingActionButton), typeof(Google.Android.Material.Chip.ChipGroup),
            typeof(Xamarin.Controls.SignaturePadView), typeof(App.Garvedor.mysql.Controls.ValidationSummary),
        }.ToDictionary(t => t.Name);

        static readonly string[] Table = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", "screen-lookups.txt"))
            .Where(l => l.Length > 0 && !l.StartsWith('#')).ToArray();

        public static IEnumerable<object[]> Screens => Table.Where(l => !l.StartsWith("layouts ")).Select(l => new object[] { l.Split(' ')[0] });

        static int Constant(Type kind, string name) =>
            (int)(kind.GetField(name, BindingFlags.Public | BindingFlags.Static)?.GetRawConstantValue()
                ?? throw new Xunit.Sdk.XunitException($"{kind.Name}.{name} is not a constant"));

        static View Inflate(string layout) =>
            LayoutInflater.From(Android.App.Application.Context).Inflate(Constant(typeof(Resource.Layout), layout), null);

        [Fact]
        public void Every_layout_the_code_uses_inflates()
        {
            var layouts = Table.Single(l => l.StartsWith("layouts ")).Split(' ').Skip(1).ToList();

            var failures = layouts.Select(layout =>
            {
                try { Inflate(layout); return null; }
                catch (Exception e) { return $"{layout}: {e.Message}"; }
            }).Where(f => f != null).ToList();

            Assert.Empty(failures);
        }

        [Theory]
        [MemberData(nameof(Screens))]
        public void Each_screen_finds_the_views_it_looks_up(string screen)
        {
            var parts = Table.Single(l => l.Split(' ')[0] == screen).Split(' ');

            var roots = parts[1].Split(',').Select(Inflate).ToList();
            var missing = new List<string>();
            foreach (var lookup in parts.Skip(2))
            {
                var id = lookup.Split(':')[0];
                var view = roots.Select(r => r.FindViewById(Constant(typeof(Resource.Id), id))).FirstOrDefault(v => v != null);
                if (view == null) { missing.Add($"{id} not found"); continue; }
                foreach (var type in lookup.Split(':')[1].Split('/'))
                    if (!ViewTypes[type].IsInstanceOfType(view)) missing.Add($"{id} is {view.GetType().Name}, not {type}");
            }

            Assert.Empty(missing);
        }
    }
}
