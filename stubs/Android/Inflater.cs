// Stand-in for the Android platform: the layout and menu inflater, building views and menus from the app's XML.
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>What an inflated view of the app gets as its attributes (the inflater itself applies the ones it knows).</summary>
    internal sealed class XmlAttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
    {
    }

    internal static class Inflater
    {
        static Dictionary<string, Type> types;

        internal static void Reset() => types = null;

        /// <summary>An attribute by its local name, whatever its namespace (android:, app:).</summary>
        static string Attr(XElement e, string name) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            // Unlike Android, a root given with attachToRoot false lends the view no layout params
            // of its own kind. The view keeps the plain ones that Apply made from its
            // layout_width/height.
            var view = FrameworkLayout(context, resource) ?? Build(context, ResourceTable.Xml("Layout", resource).Root);
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        /// <summary>The framework's simple list and spinner rows: one text view (android:id/text1).</summary>
        static View FrameworkLayout(Context context, int resource)
        {
            switch (resource)
            {
                case Android.Resource.Layout.SimpleListItem1:
                case Android.Resource.Layout.SimpleSpinnerItem:
                case Android.Resource.Layout.SimpleSpinnerDropDownItem:
                case Android.Resource.Layout.SimpleDropDownItem1Line:
                    return new TextView(context) { Id = Android.Resource.Id.Text1 };
                default:
                    return null;
            }
        }

        /// <summary>The view of an element with the views of its child elements (an include brings in its layout).</summary>
        static View Build(Context context, XElement element)
        {
            var view = CreateView(context, element);
            foreach (var child in element.Elements())
            {
                if (view is not ViewGroup group) throw new InflateException($"<{child.Name.LocalName}> inside <{element.Name.LocalName}>, which is no view group");
                View childView;
                if (child.Name.LocalName == "include")
                {
                    var layout = Attr(child, "layout") ?? throw new InflateException("<include> without a layout");
                    childView = Build(context, ResourceTable.Xml("Layout", RefName(layout)).Root);
                    // The include's own id and visibility win over the included root's.
                    ApplyId(child, childView);
                    // Only id and visibility carry over from the include. Android also lets an
                    // include's layout_width and layout_height replace the included root's, which
                    // this stub ignores.
                    ApplyVisibility(child, childView);
                }
                else
                {
                    childView = Build(context, child);
                }
                group.AddView(childView);
            }
            return view;
        }

        static View CreateView(Context context, XElement element)
        {
            var tag = element.Name.LocalName;
            if (tag == "fragment") return CreateFragment(context, element);
            var type = ResolveType(tag) ?? throw new InflateException($"Error inflating class {tag}");
            View view;
            var withAttrs = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }, null);
            var plain = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context) }, null);
            try
            {
                // Android requires the (Context, AttributeSet) constructor and fails without it,
                // but this stub falls back to a (Context) one. The attribute set it passes is
                // empty, so a view's constructor reads none of its XML attributes.
                view = withAttrs != null
                    ? (View)withAttrs.Invoke(new object[] { context, new XmlAttributeSet() })
                    : plain != null ? (View)plain.Invoke(new object[] { context })
                    : throw new InflateException($"{type.FullName} has no (Context) or (Context, IAttributeSet) constructor");
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw new InflateException($"Error inflating class {tag}: {e.InnerException.Message}", e.InnerException);
            }
            Apply(context, element, view);
            return view;
        }

        /// <summary>A layout's fragment (Play Services' map is the only one): made from its class and known to the
        /// activity's fragment manager by its id; a frame holds its place among the views.</summary>
        static View CreateFragment(Context context, XElement element)
        {
            const string gms = "com.google.android.gms.";
            var name = Attr(element, "name") ?? "";
            // Only com.google.android.gms fragments resolve here, whereas Android instantiates any
            // fragment class the name gives.
            var type = name.StartsWith(gms) ? typeof(View).Assembly.GetType("Android.Gms." + name.Substring(gms.Length), false, true) : null;
            var fragment = (Android.App.Fragment)Activator.CreateInstance(type ?? throw new InflateException($"Error inflating fragment {name}"));
            var view = new FrameLayout(context);
            Apply(context, element, view);
            if (context is Android.App.Activity activity)
            {
                fragment.Activity = activity;
                activity.FragmentManager.Fragments[view.Id] = fragment;
            }
            return view;
        }

        static Type ResolveType(string tag)
        {
            if (types == null)
            {
                // Names match regardless of case, whereas Android's class lookup is
                // case-sensitive.
                var map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var assembly in new[] { typeof(View).Assembly, Host.AppAssembly }.Where(a => a != null))
                {
                    foreach (var t in assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.FullName != null))
                    {
                        map[t.FullName.Replace('+', '.')] = t;
                    }
                }
                types = map;
            }
            // Framework views go by their simple name; AndroidX ones by their Java name (the case aside); Material's
            // Java package is Google.Android.Material here.
            const string material = "com.google.android.material.";
            var candidates = !tag.Contains('.') ? new[] { "Android.Widget." + tag, "Android.Views." + tag, "Android.Webkit." + tag }
                : tag.StartsWith(material, StringComparison.OrdinalIgnoreCase) ? new[] { "Google.Android.Material." + tag.Substring(material.Length) }
                : new[] { tag };
            return candidates.Select(c => types.GetValueOrDefault(c)).FirstOrDefault(t => t != null);
        }

        /// <summary>The name a reference gives: "name" of "@+id/name", "@layout/name"...</summary>
        static string RefName(string value) => value.Substring(value.IndexOf('/') + 1);

        static void ApplyId(XElement element, View view)
        {
            var id = Attr(element, "id");
            if (id == null) return;
            var framework = id.StartsWith("@android:id/") || id.StartsWith("@+android:id/");
            view.IdName = framework ? "android:" + RefName(id) : RefName(id);
            view.Id = ResourceTable.Find("Id", view.IdName);
        }

        static void ApplyVisibility(XElement element, View view)
        {
            var visibility = Attr(element, "visibility");
            if (visibility == null) return;
            view.Visibility = visibility switch
            {
                "gone" => ViewStates.Gone,
                "invisible" => ViewStates.Invisible,
                _ => ViewStates.Visible,
            };
        }

        /// <summary>A layout_width/height value: match_parent (-1), wrap_content (-2) or a size in dp/px/sp.</summary>
        static int Size(string value) => value switch
        {
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            _ => int.TryParse(new string(value.TakeWhile(char.IsDigit).ToArray()), out var size) ? size : ViewGroup.LayoutParams.WrapContent,
        };

        /// <summary>
        /// Only id, visibility, layout_width/height, text, orientation, entries, headerLayout and
        /// menu take effect here; other attributes are ignored.
        /// </summary>
        static void Apply(Context context, XElement element, View view)
        {
            ApplyId(element, view);
            ApplyVisibility(element, view);
            // As on Android, an inflated view carries the layout params its layout_width/height give.
            view.LayoutParameters ??= new ViewGroup.LayoutParams(Size(Attr(element, "layout_width")), Size(Attr(element, "layout_height")));

            if (view is TextView textView && Attr(element, "text") is string text)
            {
                textView.SetTextSilently(ResourceTable.Text(text));
            }
            if (view is LinearLayout linear && Attr(element, "orientation") is string orientation)
            {
                linear.Orientation = orientation == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            }
            if ((view is AbsSpinner || view is ListView) && Attr(element, "entries") is string entries)
            {
                var layout = view is ListView ? Android.Resource.Layout.SimpleListItem1 : Android.Resource.Layout.SimpleSpinnerItem;
                ((AdapterView)view).Adapter = new ArrayAdapter<string>(context, layout, ResourceTable.GetStringArray(RefName(entries)));
            }
            if (view is Google.Android.Material.Navigation.NavigationView navigation)
            {
                if (Attr(element, "headerLayout") is string header)
                {
                    navigation.AddView(Build(context, ResourceTable.Xml("Layout", RefName(header)).Root));
                }
                if (Attr(element, "menu") is string menu)
                {
                    InflateMenu(ResourceTable.Xml("Menu", RefName(menu)).Root, navigation.MenuImpl);
                }
            }
        }

        internal static void InflateMenu(XElement element, Menu menu)
        {
            foreach (var child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "group":
                        InflateMenu(child, menu);
                        break;
                    case "item":
                        var id = Attr(child, "id");
                        var name = id == null ? null : RefName(id);
                        // Of an item only id, title and a nested menu are read. Icon, visibility,
                        // checkable and showAsAction, and a group's own attributes, are ignored,
                        // unlike in Android's MenuInflater.
                        var item = new Android.Views.MenuItem
                        {
                            IdName = name,
                            ItemId = name == null ? 0 : ResourceTable.Find("Id", name),
                            Title = ResourceTable.Text(Attr(child, "title")),
                        };
                        var sub = child.Elements().FirstOrDefault(e => e.Name.LocalName == "menu");
                        if (sub != null)
                        {
                            item.SubMenuImpl = new Menu();
                            InflateMenu(sub, item.SubMenuImpl);
                        }
                        menu.Items.Add(item);
                        break;
                }
            }
        }
    }
}

namespace Android.Views
{
    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
        public InflateException(string message, Exception inner) : base(message, inner) { }
    }
}
