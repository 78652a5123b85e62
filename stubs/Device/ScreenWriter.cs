// Stand-in for the Android platform: what the device's screen shows, written as text.
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>
    /// Writes the screen: the current activity (title, options menu, views with id, type, text and state,
    /// list rows as their adapters render them, drawer items), the dialog or pop-up menu on top, and
    /// what was recorded since the last screen.
    /// </summary>
    internal static class ScreenWriter
    {
        internal static string Write(Device device, List<Record> records)
        {
            var sb = new StringBuilder();
            var activity = device.CurrentActivity;
            if (activity == null)
            {
                sb.AppendLine(device.Closed ? "== (the app is closed)" : "== (no screen)");
            }
            else
            {
                var dialog = device.CurrentDialog;
                if (dialog != null)
                {
                    // A dialog on top is what the screen shows; the activity stays below it.
                    sb.Append("== dialog ").Append(dialog.GetType().Name);
                    if (!string.IsNullOrEmpty(dialog.Title)) sb.Append(" \"").Append(dialog.Title).Append('"');
                    sb.Append(" over ").AppendLine(activity.GetType().Name);
                    WriteTree(sb, dialog.Window.DecorView, 1);
                }
                else
                {
                    sb.Append("== ").Append(activity.GetType().Name);
                    var title = (activity as AndroidX.AppCompat.App.AppCompatActivity)?.SupportActionBar?.Title ?? activity.Title;
                    if (!string.IsNullOrEmpty(title)) sb.Append(" \"").Append(title).Append('"');
                    sb.AppendLine();
                    WriteMenu(sb, activity);
                    WriteTree(sb, activity.Window.DecorView, 1);
                }
                if (Host.PopupMenu is { } popup)
                {
                    sb.AppendLine("== pop-up menu");
                    WriteItems(sb, popup.MenuImpl, "  ");
                }
            }
            foreach (var record in records)
            {
                sb.Append("-- ").Append(record.Kind).Append(": ").AppendLine(record.Text);
            }
            return sb.ToString();
        }

        static void WriteMenu(StringBuilder sb, Activity activity)
        {
            var homeAsUp = (activity as AndroidX.AppCompat.App.AppCompatActivity)?.SupportActionBar?.HomeAsUp == true;
            if (!homeAsUp && (activity.optionsMenu == null || activity.optionsMenu.Items.Count == 0)) return;
            sb.AppendLine("  menu:");
            if (homeAsUp) sb.AppendLine("    home (up)");
            if (activity.optionsMenu != null) WriteItems(sb, activity.optionsMenu, "    ");
        }

        static void WriteItems(StringBuilder sb, Android.Views.Menu menu, string indent)
        {
            foreach (var item in menu.Items.Where(i => i.IsVisible))
            {
                sb.Append(indent).Append(item.IdName ?? item.ItemId.ToString());
                if (!string.IsNullOrEmpty(item.Title)) sb.Append(" \"").Append(item.Title).Append('"');
                if (item.IsChecked) sb.Append(" [checked]");
                if (!item.IsEnabled) sb.Append(" [disabled]");
                sb.AppendLine();
                if (item.SubMenuImpl != null) WriteItems(sb, item.SubMenuImpl, indent + "  ");
            }
        }

        static void WriteTree(StringBuilder sb, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var id = view.IdName;
            var text = view.ShownText;
            // The window's content frame (android:content) is no part of what the app shows.
            var shows = view.Id != Android.Resource.Id.Content && (id != null || text != null || view is EditText || view is AdapterView);
            if (shows)
            {
                sb.Append(' ', depth * 2).Append(id ?? "-").Append(' ').Append(view.GetType().Name);
                if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
                var state = view.ShownState().ToList();
                if (state.Count > 0) sb.Append(" [").Append(string.Join(", ", state)).Append(']');
                sb.AppendLine();
                depth++;
            }
            switch (view)
            {
                case AdapterView list when view is not AbsSpinner:
                    WriteRows(sb, list.Adapter, list, depth);
                    break;
                case AutoCompleteTextView auto when auto.IsPopupShowing:
                    WriteRows(sb, auto.Adapter, null, depth);
                    break;
                case Google.Android.Material.Navigation.NavigationView navigation:
                    // A closed drawer shows its items on one line; an open one lists them with the header.
                    if ((navigation.Parent as AndroidX.DrawerLayout.Widget.DrawerLayout)?.Open == true)
                    {
                        foreach (var header in navigation.Children) WriteTree(sb, header, depth);
                        WriteItems(sb, navigation.MenuImpl, new string(' ', depth * 2));
                    }
                    else
                    {
                        sb.Append(' ', depth * 2).Append("drawer: ").AppendLine(string.Join(", ", navigation.MenuImpl.Items
                            .Where(i => i.IsVisible).Select(i => i.IdName + (string.IsNullOrEmpty(i.Title) ? "" : " \"" + i.Title + "\""))));
                    }
                    return;
            }
            foreach (var child in view.Children)
            {
                WriteTree(sb, child, depth);
            }
        }

        /// <summary>Each row as the adapter renders it: the texts of its shown views.</summary>
        static void WriteRows(StringBuilder sb, IAdapter adapter, ViewGroup parent, int depth)
        {
            for (var i = 0; i < (adapter?.Count ?? 0); i++)
            {
                sb.Append(' ', depth * 2).Append(i).Append(": ").AppendLine(ViewTree.TextOf(adapter.GetView(i, null, parent)));
            }
        }
    }
}
