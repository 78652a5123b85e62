/*
 * Extension helpers that put a KeyValuePairSpinnerAdapter<string, string> on a Spinner and read or
 * set its selection. The readers and setters cast spinner.Adapter to that type, so the adapter
 * must come from CreateAdapter or SetAdapter. An adapter of another type throws
 * InvalidCastException, while a null spinner or adapter leaves the call with no effect or a
 * default value.
 */
using System.Collections.Generic;
using Android.Widget;
using App.Garvedor.mysql.Adapters;

namespace App.Garvedor.mysql.Helpers
{
    public static class SpinnerKvpAdapterHelper
    {
        /// <summary>
        /// Builds the adapter over options, registers nothingSelectedData through
        /// SetNothingSelectedDataItem and sets the drop-down layout, which defaults to the support
        /// library's simple spinner item.
        /// </summary>
        public static KeyValuePairSpinnerAdapter<string, string> CreateAdapter(Spinner spinner, List<KeyValuePair<string, string>> options, KeyValuePair<string, string> nothingSelectedData, int dropDownViewResourceId = Resource.Layout.support_simple_spinner_dropdown_item)
        {
            var spinnerArrayAdapter = new KeyValuePairSpinnerAdapter<string, string>(spinner, options);
            spinnerArrayAdapter.SetNothingSelectedDataItem(nothingSelectedData);
            spinnerArrayAdapter.SetDropDownViewResource(dropDownViewResourceId);

            return spinnerArrayAdapter;
        }

        /// <summary>
        /// selectedIndex defaults to -1 and goes to the adapter's own SetSelection, not to
        /// Spinner.SetSelection.
        /// </summary>
        public static void SetAdapter(this Spinner? spinner, List<KeyValuePair<string, string>> options, KeyValuePair<string, string> nothingSelectedData, int selectedIndex = -1, int dropDownViewResourceId = Resource.Layout.support_simple_spinner_dropdown_item)
        {
            if (spinner == null) return;

            spinner.Adapter = CreateAdapter(spinner, options, nothingSelectedData, dropDownViewResourceId);

            ((KeyValuePairSpinnerAdapter<string, string>)spinner.Adapter).SetSelection(selectedIndex);
        }

        public static KeyValuePair<string, string> GetSelected(this Spinner? spinner, KeyValuePair<string, string> defaultValue = default)
        {
            // A null spinner, a null adapter or a null selected item all give defaultValue; left
            // at default, its Key and Value are null.
            return ((KeyValuePairSpinnerAdapter<string, string>)spinner?.Adapter)?.GetSelectedDataItem() ?? defaultValue;
        }

        public static string GetSelectedKey(this Spinner? spinner, KeyValuePair<string, string> defaultValue = default)
        {
            return GetSelected(spinner, defaultValue).Key;
        }

        public static string GetSelectedValue(this Spinner? spinner, KeyValuePair<string, string> defaultValue = default)
        {
            return GetSelected(spinner, defaultValue).Value;
        }

        /// <summary>
        /// A null spinner or adapter makes this a no-op through the null-conditional calls.
        /// </summary>
        public static void SetSelectedByIndex(this Spinner? spinner, int position)
        {
            ((KeyValuePairSpinnerAdapter<string, string>)spinner?.Adapter)?.SetSelection(position);
        }
    }
}
