/*
 * Helpers for time-entry TextViews: they enable or disable a field with a matching background,
 * open a 24-hour TimePickerDialog seeded from the field's text, and clear a field from a button.
 * The clear handler expects the button's Tag to hold the resource id of the target field.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Helpers;

public static class TimePickerHelper
{
    public static void Enable(TextView? control)
    {
        if (control is not null)
        {
            control.Enabled = true;
            control.SetBackgroundResource(Resource.Color.white);
        }
    }

    public static void Disable(TextView? control)
    {
        if (control is not null)
        {
            control.Enabled = false;
            control.SetBackgroundResource(Resource.Color.lightgray);
        }
    }

    public static void TimeFieldOnClick(Context context, TextView tv, TimeSpan defaultTime = default,
        string? dlgTitle = default, EventHandler<TimePickerDialog.TimeSetEventArgs>? callBack = default)
    {
        // Only the Hours and Minutes of this value seed the dialog below; seconds are dropped.
        var time = ParseHelper.ParseTimeSpanOrDefault(tv.Text, defaultTime);

        callBack ??= (s, a) =>
        {
            var dt = new TimeSpan(a.HourOfDay, a.Minute, 0);
            // The default callback writes the chosen time back as zero-padded hh:mm, e.g. 9:05
            // becomes "09:05".
            tv.Text = dt.ToString("hh\\:mm");
        };

        // The final true puts the picker in 24-hour mode.
        var dlg = new TimePickerDialog(context, callBack, time.Hours, time.Minutes, true);
        {
            if (dlgTitle is not null)
                dlg.SetTitle(dlgTitle);

            // The OK button keeps the dialog's own handler, the one that delivers the time to the
            // callback; the cancel button gets an empty one.
            dlg.SetButton2(context.GetString(Resource.String.cancel), (s, a) => { });
        }

        dlg.Show();
    }

    public static void ClearTimeButtonOnClick(View view, View? button)
    {
        if (button is not null)
        {
            // The Tag carries the id of the TextView to clear, and a result of 0 means there is no
            // target.
            var id = Parser.ParseInt32(button?.Tag?.ToString());
            if (id != 0)
                try
                {
                    // The lookup searches only within view's hierarchy, and any exception it
                    // throws is swallowed, so the click then does nothing.
                    var tv = view.FindViewById<TextView>(id);
                    if (tv is not null)
                        tv.Text = string.Empty;
                }
                catch (Exception)
                {
                }
        }
    }
}
