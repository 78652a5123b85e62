/*
 * Shows an email form's attachment paths as a list, one row per path showing only the file name,
 * with a per-row options button. GetView fills or recycles a row and stores the row position on
 * the button. The click handler reads that position back and opens a popup whose choices pass the
 * position to the owning activity, so the activity must still hold the list in the same order when
 * a choice is made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;

using Newtonsoft.Json;

using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using App.Garvedor.mysql.Adapters;

using AlveRen;
using AlveRen.Parsing;


namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
	public class EmailMessageFormActivityAttachmentsListAdapter : ActivityListAdapter<EmailMessageFormActivity, string>
	{

		override protected int ViewLayoutResourceId => Resource.Layout.ListViewItemStringValue_Simple;

		override protected int ContextMenuResourceId => Resource.Menu.ListViewItemStringValue_Context;

		override protected int MenuButtonResourceId => Resource.Id.buttonOptions;


		public EmailMessageFormActivityAttachmentsListAdapter(
			EmailMessageFormActivity activity,
			List<string> items
		) : base(activity, items)
		{
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var result = convertView ?? Activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);

			var item = items?.ElementAtOrDefault(position);
			if (item == null)
			{
				return result;
			}

			var buttonMenu = result.FindViewById<AndroidX.AppCompat.Widget.AppCompatButton>(MenuButtonResourceId);
			if (buttonMenu != null)
			{
				// Removing before adding keeps a recycled row from gaining a second handler, which
				// would open two popups per tap.
				buttonMenu.Click -= MenuButtonOnClick;
				buttonMenu.Click += MenuButtonOnClick;
				buttonMenu.Tag = position.ToString();
			}

			var textViewStringValue = result.FindViewById<TextView>(Resource.Id.textViewStringValue);

			// Only the last path segment is displayed: a path ending in /docs/report.pdf shows as
			// report.pdf.
			textViewStringValue.Text = System.IO.Path.GetFileName(item ?? "");

			return result;
		}


		protected void MenuButtonOnClick(object sender, EventArgs eventArgs)
		{
			// A tag that does not parse falls back to 0 here, so it targets the first attachment
			// instead of being ignored.
			int position = Parser.ParseInt32(((Button)sender).Tag.ToString(), 0);
			if (position < 0) {
				return;
			}

			var popup = new AndroidX.AppCompat.Widget.PopupMenu(Context, (View)sender);

			popup.Inflate(ContextMenuResourceId);

			popup.MenuItemClick += (a, e) => {
				switch (e.Item.ItemId) {

					case Resource.Id.action_open:
						Activity.ActionOpenAttachment(position);
						break;

					case Resource.Id.action_delete:
						Activity.ActionRemoveAttachment(position);
						break;

					case Resource.Id.action_info:
						Activity.ActionShowAttachmentInfo(position);
						break;
				}

			};

			popup.Show();
		}

	}

}
