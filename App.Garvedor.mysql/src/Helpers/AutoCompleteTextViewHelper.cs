/*
 * Helpers for AutoCompleteTextView fields: one lets a separate button open or close a field's
 * suggestion list, the other makes a field look read-only and stop taking typed input.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using AlveRen.Parsing;

namespace App.Garvedor.mysql.Helpers
{
	public static class AutoCompleteTextViewHelper
	{
		public static void ButtonShowDropDown(View view, View button)
		{
			try
			{
				if (button == null) return;

				// The button's Tag holds the view id of the target field; a parsed id of 0 means
				// there is no target, and the method stops here.
				var controlViewId = Parser.ParseInt32(button.Tag.ToString());
				if (controlViewId == 0) return;

				var control = view.FindViewById<AutoCompleteTextView>(controlViewId);
				if (control == null) return;
				if (control.IsPopupShowing) control.DismissDropDown();
				else control.ShowDropDown();
				control.RequestFocus();
			}
			catch (Exception ex)
			{

			}
		}

		public static void Disable(AutoCompleteTextView control)
		{
			if(control != null)
            {
				control.Enabled = false;
				control.InputType = InputTypes.Null;
				control.SetBackgroundResource(Resource.Drawable.textview_view);
            }
			
		}
	}
}
