/*
 * A dialog fragment that opens the system time picker at the current time in 24-hour form and
 * passes the chosen time to the callback given to NewInstance.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using System;

namespace App.Garvedor.mysql
{
    public class TimePickerFragment : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        //Variabile di tag
        public static readonly string TAG = "X:" + typeof(TimePickerFragment).Name.ToUpper();
        //Handler to handle when the user selects a time
        Action<TimeSpan> _timeSelectedHandler = delegate { };

        public void OnTimeSet(TimePicker? view, int hourOfDay, int minute)
        {
            // Seconds are always 0; for example, 14:05 gives the TimeSpan 14:05:00.
            var selectedTime = new TimeSpan(hourOfDay, minute, 0);
            Android.Util.Log.Debug(TAG, selectedTime.ToString());
            _timeSelectedHandler(selectedTime);
        }

        //Metodo di istanza
        public static TimePickerFragment NewInstance(Action<TimeSpan> onTimeSelected)
        {
            TimePickerFragment frag = new TimePickerFragment();
            // Only NewInstance sets the handler; a fragment built any other way keeps the empty
            // default delegate, so a chosen time goes nowhere.
            frag._timeSelectedHandler = onTimeSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            DateTime currently = System.DateTime.Now;
            // The argument true selects the 24-hour view, and because this fragment is the
            // listener, OnTimeSet receives the choice.
            TimePickerDialog dialog = new TimePickerDialog(
                Activity as Context
                , this
                , currently.Hour
                , currently.Minute
                , true
                );

            return dialog;
        }
    }
}
