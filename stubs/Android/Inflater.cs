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
        const string ToolsNamespace = "http://schemas.android.com/tools";
        static Dictionary<string, Type> types;

        internal static void Reset() => types = null;

        internal static string Attr(XElement e, string name) =>
            e.Attributes().FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName != ToolsNamespace)?.Value;

        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var framework = FrameworkLayout(context, resource);
            if (framework != null)
            {
                if (root != null && attachToRoot)
                {
                    root.AddView(framework);
                    return root;
                }
                return framework;
            }

            var element = ResourceTable.Xml("Layout", resource).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(context, element, root);
                return root;
            }

            var view = CreateView(context, element);
            InflateChildren(context, element, view);
            Finish(element, view);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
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
                    return new TextView(context) { Id = Android.Resource.Id.Text1, IdName = "android:text1" };
                default:
                    return null;
            }
        }

        static void InflateChildren(Context context, XElement element, View parent)
        {
            foreach (var child in element.Elements())
            {
                var tag = child.Name.LocalName;
                if (tag == "requestFocus" || tag == "tag") continue;
                if (parent is not ViewGroup group) throw new InflateException($"<{tag}> inside <{element.Name.LocalName}>, which is no view group");
                if (tag == "include")
                {
                    var layout = Attr(child, "layout") ?? throw new InflateException("<include> without a layout");
                    var layoutName = layout.Substring(layout.IndexOf('/') + 1);
                    var includedRoot = ResourceTable.Xml("Layout", layoutName).Root;
                    if (includedRoot.Name.LocalName == "merge")
                    {
                        InflateChildren(context, includedRoot, group);
                        continue;
                    }
                    var included = CreateView(context, includedRoot);
                    InflateChildren(context, includedRoot, included);
                    Finish(includedRoot, included);
                    // The include's own id and visibility win over the included root's.
                    ApplyId(child, included);
                    ApplyVisibility(child, included);
                    group.AddView(included);
                    continue;
                }
                var view = CreateView(context, child);
                group.AddView(view);
                InflateChildren(context, child, view);
                Finish(child, view);
            }
        }

        static View CreateView(Context context, XElement element)
        {
            var tag = element.Name.LocalName == "view" ? Attr(element, "class") : element.Name.LocalName;
            var type = ResolveType(tag) ?? throw new InflateException($"Error inflating class {tag}");
            var attrs = new XmlAttributeSet();
            View view;
            var withAttrs = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }, null);
            var plain = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context) }, null);
            try
            {
                view = withAttrs != null
                    ? (View)withAttrs.Invoke(new object[] { context, attrs })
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

        internal static Type ResolveType(string tag)
        {
            if (types == null)
            {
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
            var candidates = new List<string>();
            if (!tag.Contains('.'))
            {
                candidates.Add("Android.Widget." + tag);
                candidates.Add("Android.Views." + tag);
                candidates.Add("Android.Webkit." + tag);
            }
            else
            {
                candidates.Add(tag);
                if (tag.StartsWith("com.google.android.material.", StringComparison.OrdinalIgnoreCase))
                {
                    candidates.Add("Google.Android.Material." + tag.Substring("com.google.android.material.".Length));
                }
                if (tag.StartsWith("android.", StringComparison.OrdinalIgnoreCase))
                {
                    candidates.Add(tag);
                }
            }
            foreach (var candidate in candidates)
            {
                if (types.TryGetValue(candidate, out var type)) return type;
            }
            var simple = tag.Substring(tag.LastIndexOf('.') + 1);
            var bySimpleName = types.Values.Where(t => string.Equals(t.Name, simple, StringComparison.OrdinalIgnoreCase)).Distinct().ToList();
            return bySimpleName.Count == 1 ? bySimpleName[0] : null;
        }

        static void ApplyId(XElement element, View view)
        {
            var id = Attr(element, "id");
            if (id == null) return;
            var name = id.Substring(id.IndexOf('/') + 1);
            var framework = id.StartsWith("@android:id/") || id.StartsWith("@+android:id/");
            view.IdName = framework ? "android:" + name : name;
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

        static bool? Bool(XElement element, string name)
        {
            var value = Attr(element, name);
            return value == null ? null : value == "true";
        }

        static string Text(XElement element, string name)
        {
            var value = Attr(element, name);
            if (value == null) return null;
            if (value.StartsWith("@string/") || value.StartsWith("@android:string/"))
            {
                var stringName = value.Substring(value.IndexOf('/') + 1);
                return value.StartsWith("@android:") ? stringName : ResourceTable.GetString(stringName);
            }
            return value;
        }

        /// <summary>A layout_width/height value: match_parent (-1), wrap_content (-2) or a size in dp/px/sp.</summary>
        static int Size(string value) => value switch
        {
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            _ => int.TryParse(new string(value.TakeWhile(char.IsDigit).ToArray()), out var size) ? size : ViewGroup.LayoutParams.WrapContent,
        };

        static void Apply(Context context, XElement element, View view)
        {
            ApplyId(element, view);
            ApplyVisibility(element, view);
            if (Bool(element, "enabled") is bool enabled) view.Enabled = enabled;
            if (Bool(element, "clickable") is bool clickable) view.Clickable = clickable;
            if (Bool(element, "focusable") is bool focusable) view.Focusable = focusable;
            if (Attr(element, "tag") is string tag) view.Tag = tag;
            // As on Android, an inflated view carries the layout params its layout_width/height give.
            view.LayoutParameters ??= new ViewGroup.LayoutParams(Size(Attr(element, "layout_width")), Size(Attr(element, "layout_height")));

            if (view is TextView textView)
            {
                if (Text(element, "text") is string text) textView.SetTextSilently(text);
                if (Text(element, "hint") is string hint) textView.Hint = hint;
                if (view is CompoundButton compound && Bool(element, "checked") is bool isChecked) compound.SetCheckedSilently(isChecked);
            }
            if (view is LinearLayout linear && Attr(element, "orientation") is string orientation)
            {
                linear.Orientation = orientation == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            }
            if (view is AbsSpinner || view is ListView)
            {
                var entries = Attr(element, "entries");
                if (entries != null && entries.StartsWith("@array/"))
                {
                    var items = ResourceTable.GetStringArray(entries.Substring(7));
                    var layout = view is ListView ? Android.Resource.Layout.SimpleListItem1 : Android.Resource.Layout.SimpleSpinnerItem;
                    ((AdapterView)view).SetAdapterInternal(new ArrayAdapter<string>(context, layout, items));
                }
            }
            if (view is AndroidX.AppCompat.Widget.Toolbar toolbar && Text(element, "title") is string title)
            {
                toolbar.Title = title;
            }
            if (view is Google.Android.Material.Navigation.NavigationView navigation)
            {
                if (Attr(element, "headerLayout") is string header)
                {
                    navigation.AddHeaderView(Inflate(context, ResourceTable.Find("Layout", header.Substring(header.IndexOf('/') + 1)), null, false));
                }
                if (Attr(element, "menu") is string menu)
                {
                    InflateMenu(ResourceTable.Xml("Menu", menu.Substring(menu.IndexOf('/') + 1)).Root, navigation.MenuImpl, 0);
                }
            }
        }

        /// <summary>What needs the children: a radio group's checked button.</summary>
        static void Finish(XElement element, View view)
        {
            if (view is RadioGroup group && Attr(element, "checkedButton") is string checkedButton)
            {
                var id = ResourceTable.Find("Id", checkedButton.Substring(checkedButton.IndexOf('/') + 1));
                group.FindViewById<RadioButton>(id)?.SetCheckedSilently(true);
            }
        }

        internal static void InflateMenu(XElement element, Menu menu, int groupId)
        {
            foreach (var child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "group":
                        var group = Attr(child, "id");
                        InflateMenu(child, menu, group == null ? 0 : ResourceTable.Find("Id", group.Substring(group.IndexOf('/') + 1)));
                        break;
                    case "item":
                        var id = Attr(child, "id");
                        var name = id?.Substring(id.IndexOf('/') + 1);
                        var item = new Android.Views.MenuItem(menu)
                        {
                            IdName = name,
                            ItemId = name == null ? 0 : ResourceTable.Find("Id", name),
                            GroupId = groupId,
                            Title = Text(child, "title"),
                        };
                        if (Bool(child, "visible") is bool visible) item.IsVisible = visible;
                        if (Bool(child, "enabled") is bool enabled) item.IsEnabled = enabled;
                        if (Bool(child, "checkable") is bool checkable) item.Checkable = checkable;
                        if (Bool(child, "checked") is bool isChecked) item.IsChecked = isChecked;
                        var sub = child.Elements().FirstOrDefault(e => e.Name.LocalName == "menu");
                        if (sub != null)
                        {
                            item.SubMenuImpl = new Menu(menu.Context);
                            InflateMenu(sub, item.SubMenuImpl, 0);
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
