// Stand-in for the Android platform: the content of alert dialogs (title, message, items, custom view, buttons).
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>
    /// What an alert dialog shows; installed as real views so the device lists and taps them:
    /// android:title, android:message, android:list (items), the custom view, android:button1/2/3.
    /// </summary>
    internal sealed class AlertParams
    {
        internal string Title;
        internal string Message;
        internal View View;
        internal string[] Items;
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal bool[] CheckedItems;
        internal EventHandler<DialogMultiChoiceClickEventArgs> MultiChoiceHandler;
        internal bool Cancelable = true;
        internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons =
            new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>(Comparer<int>.Create((a, b) => b.CompareTo(a)));

        TextView titleView;
        TextView messageView;

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler) => Buttons[which] = (text, handler);

        /// <summary>A picker dialog's content: the picker, OK (which hands on the value picked) and Cancel.</summary>
        internal void SetPicker(View picker, Action set)
        {
            View = picker;
            SetButton(Dialog.ButtonPositive, ResourceTable.GetString(Android.Resource.String.Ok), (s, e) => set());
            SetButton(Dialog.ButtonNegative, ResourceTable.GetString(Android.Resource.String.Cancel), null);
        }

        /// <summary>
        /// The builder's create(): the dialog takes these parameters; as Android's, its content is made when it is
        /// shown, so buttons set on the dialog meanwhile show too.
        /// </summary>
        internal T Create<T>(T dialog) where T : AlertDialog
        {
            var p = dialog.P;
            p.Title = Title;
            p.Message = Message;
            p.View = View;
            p.Items = Items;
            p.ItemsHandler = ItemsHandler;
            p.CheckedItems = CheckedItems;
            p.MultiChoiceHandler = MultiChoiceHandler;
            foreach (var b in Buttons) p.Buttons[b.Key] = b.Value;
            dialog.Title = Title;
            dialog.SetCancelable(Cancelable);
            return dialog;
        }

        /// <summary>The id of a dialog button: android:button1 positive, button2 negative, button3 neutral.</summary>
        internal static int ButtonId(int which) => which switch
        {
            Dialog.ButtonPositive => Android.Resource.Id.Button1,
            Dialog.ButtonNegative => Android.Resource.Id.Button2,
            _ => Android.Resource.Id.Button3,
        };

        /// <summary>The title and message views (once made) show the current texts; an empty one is hidden.</summary>
        internal void Refresh()
        {
            Show(titleView, Title);
            Show(messageView, Message);
        }

        static void Show(TextView view, string text)
        {
            if (view == null) return;
            view.Text = text ?? "";
            view.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
        }

        internal void Install(Dialog dialog)
        {
            var context = dialog.Context;
            var root = new LinearLayout(context) { Orientation = Orientation.Vertical };
            titleView = new TextView(context) { Id = Android.Resource.Id.Title };
            messageView = new TextView(context) { Id = Android.Resource.Id.Message };
            root.AddView(titleView);
            root.AddView(messageView);
            Refresh();

            if (Items != null)
            {
                var list = new ListView(context) { Id = Android.Resource.Id.List };
                list.Adapter = new ItemsAdapter(context, this);
                list.ItemClick += (s, e) =>
                {
                    if (CheckedItems != null)
                    {
                        CheckedItems[e.Position] = !CheckedItems[e.Position];
                        MultiChoiceHandler?.Invoke(dialog, new DialogMultiChoiceClickEventArgs(e.Position));
                        return;
                    }
                    ItemsHandler?.Invoke(dialog, new DialogClickEventArgs(e.Position));
                    dialog.Dismiss();
                };
                root.AddView(list);
            }

            if (View != null)
            {
                // A view that already has a parent is detached from it first in this stub; on
                // Android, adding such a view to the dialog throws IllegalStateException.
                if (View.Parent is ViewGroup parent) parent.RemoveView(View);
                root.AddView(View);
            }

            foreach (var (which, (text, handler)) in Buttons)
            {
                var button = new Button(context) { Id = ButtonId(which), Text = text ?? "" };
                button.PlatformClick = () =>
                {
                    handler?.Invoke(dialog, new DialogClickEventArgs(which));
                    dialog.Dismiss();
                };
                root.AddView(button);
            }
            dialog.SetContentView(root);
        }

        sealed class ItemsAdapter : BaseAdapter
        {
            readonly Context context;
            readonly AlertParams p;

            internal ItemsAdapter(Context context, AlertParams p)
            {
                this.context = context;
                this.p = p;
            }

            public override int Count => p.Items.Length;
            public override Java.Lang.Object GetItem(int position) => p.Items[position];
            public override long GetItemId(int position) => position;

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                if (p.CheckedItems != null)
                {
                    var check = new CheckBox(context) { Text = p.Items[position] };
                    check.SetCheckedSilently(p.CheckedItems[position]);
                    return check;
                }
                return new TextView(context) { Text = p.Items[position] };
            }
        }
    }
}

namespace Android.Content
{
    public class DialogMultiChoiceClickEventArgs : EventArgs
    {
        /// <summary>
        /// This stub carries only the item position; the Xamarin.Android class also takes and
        /// exposes IsChecked, the item's new state.
        /// </summary>
        public DialogMultiChoiceClickEventArgs(int which) { Which = which; }

        public int Which { get; }
    }
}
