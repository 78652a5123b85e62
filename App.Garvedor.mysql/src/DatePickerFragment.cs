/*
 * Shows a date picker dialog that starts on today's date and passes the chosen date to the
 * callback given to NewInstance.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using System;

namespace App.Garvedor.mysql
{
    public class DatePickerFragment : DialogFragment,DatePickerDialog.IOnDateSetListener
    {
        //Variabile di tag
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();
        //Handler to handle when the user selects a date
        Action<DateTime> _dateSelectedHandler = delegate { };

        /// <summary>
        /// Android months are 0-based, so monthOfYear 0 becomes month 1; the empty default handler
        /// means that with no callback set, a selection does nothing.
        /// </summary>
        public void OnDateSet(DatePicker? view, int year, int monthOfYear, int dayOfMonth)
        {
            var selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            Android.Util.Log.Debug(TAG, selectedDate.ToLongDateString());
            _dateSelectedHandler(selectedDate);
        }

        //Metodo di istanza
        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected) 
        {
            DatePickerFragment frag = new DatePickerFragment();
            var culture = new System.Globalization.CultureInfo("it-IT");
            // Changes the culture of the calling thread, which affects culture-dependent
            // formatting on it, such as the logged long date.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }
        
        
        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            DateTime currently = System.DateTime.Now;
            // The month is turned back into Android's 0-based form, and this fragment is passed as
            // the listener, so OnDateSet receives the choice.
            DatePickerDialog dialog = new DatePickerDialog(
                Activity as Context
                ,DatePickerDialog.ThemeTraditional
                , this
                , currently.Year
                , currently.Month -1
                , currently.Day
                );
            
            return dialog;
        }
    }
}
