/*
 * Opens date picker dialogs for text fields and writes the chosen date back into the field as
 * text, alongside enable, disable and clear helpers for such fields. Each click handler seeds the
 * dialog from the field's current text, then from the supplied default, then from today, and
 * changes the field only when OK is pressed. ClearDateButtonOnClick finds its field through the
 * button's Tag.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
using DateTime = System.DateTime;

namespace App.Garvedor.mysql.Helpers
{
    public static class DatePickerHelper
    {
        public static void Enable(TextView control)
        {
            if (control != null)
            {
                control.Enabled = true;
                control.SetBackgroundResource(Resource.Drawable.textview_date);
            }
        }
        public static void Disable(TextView control)
        {
            if (control != null)
            {
                control.Enabled = false;
                control.SetBackgroundResource(Resource.Drawable.textview_view);
            }
        }

        public static void MonthYearFieldOnClick(
            Context context,
            TextView tv,
            DateTime? defaultDate = null,
            string dlgTitle = null)
        {
            DateTime dt = tv.Text.ParseDateOrDefault(defaultDate ?? default);
            // Either extreme value, such as the default of a null defaultDate, is replaced with
            // today, so the dialog never opens on year 1 or year 9999.
            if (dt == DateTime.MinValue || dt == DateTime.MaxValue) dt = DateTime.Today;

            DatePickerDialog dp = new DatePickerDialog(context)
            {
                DatePicker =
                {
                    DateTime = dt
                }
            };

            if (dlgTitle != null) { dp.SetTitle(dlgTitle); }

            dp.SetButton(context.GetString(Resource.String.btnOk), (s, a) =>
            {
                // The picked day is dropped; only month and year are written, as MM/yyyy.
                tv.Text = ((DatePickerDialog)s).DatePicker.DateTime.ToString("MM/yyyy");
            });

            dp.SetButton2(context.GetString(Resource.String.btnCancel), (s, a) => { });

            dp.Show();
        }

        public static void DateFieldOnClick(
            Context context,
            TextView tv,
            DateTime? defaultDate = null,
            string dlgTitle = null,
            string format = null)
        {
            DateTime dt = tv.Text.ParseDateOrDefault(defaultDate ?? default);
            if (dt == DateTime.MinValue || dt == DateTime.MaxValue) dt = DateTime.Today;

            DatePickerDialog dp = new DatePickerDialog(context)
            {
                DatePicker =
                {
                    DateTime = dt
                }
            };

            if (dlgTitle != null) { dp.SetTitle(dlgTitle); }

            dp.SetButton(context.GetString(Resource.String.btnOk), (s, a) =>
            {
                // A null or empty format falls back to dd/MM/yyyy; the / in a custom .NET format
                // stands for the current culture's date separator.
                tv.Text = ((DatePickerDialog)s).DatePicker.DateTime.ToString(string.IsNullOrEmpty(format) ? "dd/MM/yyyy" : format);
            });

            dp.SetButton2(context.GetString(Resource.String.btnCancel), (s, a) => { });

            dp.Show();
        }

        public static void ClearDateButtonOnClick(View view, View button)
        {
            if (button == null) return;

            // The Tag holds the id of the text field to clear; a parsed id of 0 means there is
            // none.
            var controlViewId = Parser.ParseInt32(button?.Tag?.ToString());
            if (controlViewId == 0) return;

            try
            {
                var control = view.FindViewById<TextView>(controlViewId);
                if (control == null) return;
                control.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }
    }
}
