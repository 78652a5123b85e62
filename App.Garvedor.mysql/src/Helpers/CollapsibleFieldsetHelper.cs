/*
 * Shows or hides a fieldset view whose id is stored in a label's Tag, and swaps the label's end
 * icon to match. SetVisibility applies a given state, while ToggleVisibility flips the current
 * one; both stop silently when the tag gives id 0 or no view is found.
 */
using System;

using Android.Views;
using Android.Widget;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Helpers
{
	public static class CollapsibleFieldsetHelper
	{
		public static void SetVisibility(View parentView, TextView label, bool visible, int showIconResourceId, int hideIconResourceId)
		{
			try
			{
				var fieldsetViewId = Parser.ParseInt32(label.Tag.ToString());
				if (fieldsetViewId == 0) return;

				var fieldsetView = parentView.FindViewById(fieldsetViewId);
				if (fieldsetView == null) return;

				fieldsetView.Visibility = (visible ? ViewStates.Visible : ViewStates.Gone);
				// The icon shows the opposite action: a visible fieldset gets hideIconResourceId,
				// a hidden one showIconResourceId.
				label.SetCompoundDrawablesWithIntrinsicBounds(0, 0, visible ? hideIconResourceId : showIconResourceId, 0);
			}
			catch(Exception ex)
			{

			}
		}

		public static void ToggleVisibility(View parentView, TextView label, int showIconResourceId, int hideIconResourceId)
		{
			try
			{
				var fieldsetViewId = Parser.ParseInt32(label.Tag.ToString());
				if (fieldsetViewId == 0) return;

				var fieldsetView = parentView.FindViewById(fieldsetViewId);
				if (fieldsetView == null) return;

				// Any state other than Visible, including Invisible, counts as hidden, so the
				// toggle makes it visible.
				var visible = fieldsetView.Visibility != ViewStates.Visible;
				fieldsetView.Visibility = (visible ? ViewStates.Visible : ViewStates.Gone);
				label.SetCompoundDrawablesWithIntrinsicBounds(0, 0, visible ? hideIconResourceId : showIconResourceId, 0);
			}
			catch (Exception ex)
			{

			}
		}
	}
}
