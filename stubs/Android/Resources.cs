// Stand-in for the Android platform: resources (ids, values XML, framework ids and layouts) read from the app assembly.
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public sealed partial class Resource
    {
        public static class Id
        {
            public const int List = 0x0102000a;
            public const int Message = 0x0102000b;
            public const int Content = 0x01020002;
            public const int Text1 = 0x01020014;
            public const int Title = 0x01020016;
            public const int Button1 = 0x01020019;
            public const int Button2 = 0x0102001a;
            public const int Button3 = 0x0102001b;
            public const int Home = 0x0102002c;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
            public const int SimpleDropDownItem1Line = 0x0109000a;
        }

        public static class String
        {
            public const int Cancel = 0x01040000;
            public const int Ok = 0x0104000a;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Ids are compiled constants here: nothing to update.</summary>
        public static void UpdateIdValues() { }
    }
}

namespace AndroidStandIn
{
    /// <summary>
    /// The app's resource ids (by reflection on its Resource class), its values XML, and the embedded
    /// layout, menu and manifest XML (logical names res/&lt;kind&gt;/&lt;name&gt;.xml).
    /// </summary>
    internal static class ResourceTable
    {
        static Dictionary<string, Dictionary<string, int>> byName;
        static Dictionary<string, Dictionary<int, string>> byId;
        static Dictionary<string, string> strings;
        static Dictionary<string, string[]> arrays;
        static Dictionary<string, string> colors;
        static Dictionary<string, string> dimens;

        /// <summary>
        /// These texts are fixed whatever the device's language, where Android gives these
        /// framework strings translated for the device's locale.
        /// </summary>
        static readonly Dictionary<int, string> frameworkStrings = new Dictionary<int, string>
        {
            [Android.Resource.String.Ok] = "OK",
            [Android.Resource.String.Cancel] = "Annulla",
        };

        internal static void Reset()
        {
            byName = null;
            byId = null;
            strings = null;
            arrays = null;
            colors = null;
            dimens = null;
        }

        static void LoadIds()
        {
            if (byName != null) return;
            var names = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
            var ids = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
            void Add(Type holder, string prefix)
            {
                foreach (var kind in holder.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!names.TryGetValue(kind.Name, out var n))
                    {
                        names[kind.Name] = n = new Dictionary<string, int>();
                        ids[kind.Name] = new Dictionary<int, string>();
                    }
                    foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (field.FieldType != typeof(int)) continue;
                        var value = (int)field.GetValue(null);
                        // Framework names read as Android writes them: android:content, android:text1.
                        var name = prefix + (prefix.Length > 0 ? char.ToLowerInvariant(field.Name[0]) + field.Name.Substring(1) : field.Name);
                        n[name] = value;
                        ids[kind.Name].TryAdd(value, name);
                    }
                }
            }
            Add(Host.AppAssembly.GetType("App.Garvedor.mysql.Resource"), "");
            Add(typeof(Android.Resource), "android:");
            byName = names;
            byId = ids;
        }

        /// <summary>Id of a resource by kind (Id, Layout, String...) and name, 0 for none; framework names start with "android:".</summary>
        internal static int Find(string kind, string name)
        {
            LoadIds();
            return byName.TryGetValue(kind, out var names) && names.TryGetValue(name, out var id) ? id : 0;
        }

        internal static string NameOf(string kind, int id)
        {
            LoadIds();
            return byId.TryGetValue(kind, out var ids) && ids.TryGetValue(id, out var name) ? name : null;
        }

        /// <summary>The name of a resource id, or the exception Android gives for an id it doesn't have.</summary>
        static string NameOrThrow(string kind, int id) =>
            NameOf(kind, id) ?? throw new Android.Content.Res.Resources.NotFoundException($"{kind} resource ID #0x{id:x}");

        internal static XDocument Xml(string kind, int id) => Xml(kind, NameOrThrow(kind, id));

        internal static XDocument Xml(string kind, string name)
        {
            var logical = $"res/{kind.ToLowerInvariant()}/{name}.xml";
            using var stream = Host.AppAssembly.GetManifestResourceStream(logical)
                ?? throw new Android.Content.Res.Resources.NotFoundException($"{logical} is not in the app");
            return XDocument.Load(stream);
        }

        static void LoadValues()
        {
            if (strings != null) return;
            var s = new Dictionary<string, string>();
            var a = new Dictionary<string, string[]>();
            var c = new Dictionary<string, string>();
            var d = new Dictionary<string, string>();
            // Only the default folder: qualified ones (values-v21, values-en...) don't apply to this device.
            foreach (var logical in Host.AppAssembly.GetManifestResourceNames().Where(n => n.StartsWith("res/values/") && n.EndsWith(".xml")))
            {
                using var stream = Host.AppAssembly.GetManifestResourceStream(logical);
                var doc = XDocument.Load(stream, LoadOptions.PreserveWhitespace);
                foreach (var e in doc.Root.Elements())
                {
                    var name = (string)e.Attribute("name");
                    switch (e.Name.LocalName)
                    {
                        case "string":
                            s[name] = Unescape(InnerText(e));
                            break;
                        case "string-array":
                            a[name] = e.Elements("item").Select(i => Unescape(InnerText(i))).ToArray();
                            break;
                        case "color":
                            c[name] = e.Value.Trim();
                            break;
                        case "dimen":
                            d[name] = e.Value.Trim();
                            break;
                    }
                }
            }
            strings = s;
            arrays = a;
            colors = c;
            dimens = d;
        }

        static string InnerText(XElement e) => string.Concat(e.Nodes().Select(n => n is XText t ? t.Value : n is XElement x ? InnerText(x) : ""));

        static string Unescape(string value)
        {
            value = value.Trim();
            if (value.Length >= 2 && value[0] == '"' && value[^1] == '"')
            {
                value = value.Substring(1, value.Length - 2);
            }
            var sb = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    var next = value[++i];
                    sb.Append(next switch { 'n' => '\n', 't' => '\t', _ => next });
                }
                else
                {
                    sb.Append(value[i]);
                }
            }
            return sb.ToString();
        }

        internal static string GetString(int id) =>
            frameworkStrings.TryGetValue(id, out var framework) ? framework : GetString(NameOrThrow("String", id));

        internal static string GetString(string name)
        {
            LoadValues();
            return strings.TryGetValue(name, out var value) ? Resolve(value)
                : throw new Android.Content.Res.Resources.NotFoundException($"String resource @string/{name}");
        }

        internal static string[] GetStringArray(int id) => GetStringArray(NameOrThrow("Array", id));

        internal static string[] GetStringArray(string name)
        {
            LoadValues();
            return arrays.TryGetValue(name, out var value) ? value.Select(Resolve).ToArray()
                : throw new Android.Content.Res.Resources.NotFoundException($"Array resource @array/{name}");
        }

        internal static Android.Graphics.Color GetColor(int id)
        {
            LoadValues();
            var name = NameOrThrow("Color", id);
            return colors.TryGetValue(name, out var value) ? Android.Graphics.Color.ParseColor(Resolve(value))
                : throw new Android.Content.Res.Resources.NotFoundException($"Color resource @color/{name}");
        }

        /// <summary>
        /// The unit is dropped and the number is returned as written, so "16dp" gives 16 and "8sp"
        /// gives 8, where Android's getDimension converts to pixels by the display metrics (16dp at
        /// density 2 gives 32).
        /// </summary>
        internal static float GetDimension(int id)
        {
            LoadValues();
            var name = NameOrThrow("Dimension", id);
            if (!dimens.TryGetValue(name, out var value)) throw new Android.Content.Res.Resources.NotFoundException($"Dimension @dimen/{name}");
            var number = new string(value.TakeWhile(ch => char.IsDigit(ch) || ch == '.').ToArray());
            return float.Parse(number, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A text as a label, title or layout gives it: "@string/name" is the string, other text is itself.</summary>
        internal static string Text(string value) => value != null && value.StartsWith("@string/") ? GetString(value.Substring("@string/".Length)) : value;

        /// <summary>Resolves a value that refers to another (@string/x, @color/x); other values stay as they are.</summary>
        internal static string Resolve(string value)
        {
            if (value == null || !value.StartsWith("@")) return value;
            var slash = value.IndexOf('/');
            if (slash < 0) return value;
            var kind = value.Substring(1, slash - 1).Replace("+", "").Replace("android:", "");
            var name = value.Substring(slash + 1);
            LoadValues();
            return kind switch
            {
                "string" => strings.TryGetValue(name, out var s) ? Resolve(s) : value,
                "color" => colors.TryGetValue(name, out var c) ? Resolve(c) : value,
                _ => value,
            };
        }
    }
}
