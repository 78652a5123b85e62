using System.Collections.Generic;
using Android.Widget;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Binds a value to a RadioGroup through a map from each value to the id of its radio button.
    /// The same map is used both ways, so every value and every id must appear once.
    /// </summary>
    public static class RadioGroupHelper
    {
        /// <summary>
        /// The value whose radio button is checked; defaultValue when none of the map's buttons is.
        /// </summary>
        public static T GetCheckedRadioButtonValue<T>(this RadioGroup radioGroup, IDictionary<T, int> valueToRadioIdMap, T defaultValue)
        {
            var checkedId = radioGroup.CheckedRadioButtonId;
            foreach (var pair in valueToRadioIdMap)
            {
                if (pair.Value == checkedId)
                    return pair.Key;
            }

            return defaultValue;
        }

        /// <summary>
        /// Checks the button of value; a value missing from the map checks the button of
        /// defaultValue, and when that is missing too no button stays checked.
        /// </summary>
        public static void SetCheckedRadioButton<T>(this RadioGroup radioGroup, T value, IDictionary<T, int> valueToRadioIdMap, T defaultValue = default)
        {
            if (value != null && valueToRadioIdMap.TryGetValue(value, out int radioId))
                radioGroup.Check(radioId);
            else if (defaultValue != null && valueToRadioIdMap.TryGetValue(defaultValue, out int defaultRadioId))
                radioGroup.Check(defaultRadioId);
            else
                radioGroup.ClearCheck();
        }

        /// <summary>
        /// Makes the group read-only: the group and each of its buttons are disabled.
        /// </summary>
        public static void Disable(this RadioGroup radioGroup)
        {
            radioGroup.Enabled = false;
            for (int i = 0; i < radioGroup.ChildCount; i++)
                radioGroup.GetChildAt(i).Enabled = false;
        }
    }
}
