/*
 * Adapter for a list of message strings that share one severity. The constructor picks a color and
 * icon resource from the severity and tints the icon with that color. GetView then applies both to
 * every row along with the message text, reusing convertView when given and inflating
 * validation_result_dialog_row otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace App.Garvedor.mysql.Dialogs.Adapters
{
    public class ValidationResultDialogListAdapter : BaseAdapter
    {
        private Context context;
        private List<string> items;

        public int ViewLayoutResourceId
        {
            get
            {
                return Resource.Layout.validation_result_dialog_row;
            }
        }
        public Context Context
        {
            get
            {
                return this.context;
            }
        }
        public override int Count
        {
             get
             {
                 return this.items?.Count ?? 0;
             }
        }

        /// <summary>
        /// Values run from 0 to 2. An undefined value is treated as Info by the constructor's
        /// default branch.
        /// </summary>
        public enum Severity
        {
            Error = 0,
            Warning = 1,
            Info = 2
        }

        Severity severity;
        Color color;
        Drawable icon;

        public ValidationResultDialogListAdapter(Context context, List<string> items, Severity severity) : base()
        {
            // Only context is checked. A null items list is allowed and makes the adapter empty.
            this.context = context ?? throw new ArgumentNullException("context");
            this.items = items;
            this.severity = severity;

            int colorId = 0, iconId = 0;
            switch (this.severity)
            {
                case Severity.Error:
                    colorId = Resource.Color.iconAccentRed;
                    iconId = Resource.Drawable.ic_error_black_24dp;
                    break;
                case Severity.Warning:
                    colorId = Resource.Color.iconAccentYellow;
                    iconId = Resource.Drawable.ic_warning_black_24dp;
                    break;
                case Severity.Info:
                default:
                    colorId = Resource.Color.iconAccentBlue;
                    iconId = Resource.Drawable.ic_info_outline_black_24dp;
                    break;
            }

            this.color = Helpers.AndroidGraphicsHelper.GetColorFromResourceId(colorId);
            this.icon = context.Resources.GetDrawable(iconId, context.Theme);
            // SrcIn keeps the icon's shape and replaces its colors with the severity color. The
            // same Drawable instance is then set on every row.
            this.icon?.SetColorFilter(new PorterDuffColorFilter(this.color, PorterDuff.Mode.SrcIn));
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Past the end, or with no list, the wrapped value is null.
            return new Helper.JavaObjectHolder<string>(this.items?.ElementAtOrDefault(position));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LayoutInflater inflater = (LayoutInflater)this.Context.GetSystemService(Context.LayoutInflaterService);
            // A recycled row is reused as is. The row layout must contain txtMessage and
            // imgPriority, which are looked up on every call.
            View rowView = convertView ?? inflater.Inflate(this.ViewLayoutResourceId, parent, false);

            string item = this.items?.ElementAtOrDefault(position);

            TextView txtMessage = rowView.FindViewById<TextView>(Resource.Id.txtMessage);
            ImageView imgPriority = rowView.FindViewById<ImageView>(Resource.Id.imgPriority);

            txtMessage.Text = item;
            // Text color is set on every bind, so recycled rows always carry this adapter's
            // severity color.
            txtMessage.SetTextColor(this.color);
            imgPriority.SetImageDrawable(this.icon);

            return rowView;
        }

    }
}
