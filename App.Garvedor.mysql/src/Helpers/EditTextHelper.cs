/*
 * Event handlers and setters that shape text entry in EditText fields: enabling and disabling,
 * upper-casing on focus loss, reducing a money amount to a plain editable number on focus gain,
 * and normalising decimal separators as they are typed. The decimal handler rewrites the text from
 * inside AfterTextChanged, so it detaches itself around its own write through
 * NumberDecimalEditTextSetText to avoid re-entering. Exceptions inside the handlers are caught and
 * ignored.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql.Helpers
{
    public static class EditTextHelper
    {
        public static void Disable(EditText control)
        {
            if (control != null)
            {
                control.Enabled = false;
                control.InputType = InputTypes.Null;
                control.SetBackgroundResource(Resource.Drawable.textview_view);
            }
        }

        public static void Enable(EditText control)
        {
            if (control != null)
            {
                control.Enabled = true;
                control.Focusable = true;
                // Enable always resets the input type to plain text, replacing any numeric or
                // other input type the field had before Disable.
                control.InputType = InputTypes.ClassText;
                control.SetBackgroundResource(Resource.Drawable.textview);
            }
        }

        public static void UpperCaseFieldOnFocusChange(object sender, View.FocusChangeEventArgs eventArgs)
        {
            // Acts only on focus loss, so the user types freely and the text is upper-cased once
            // on leaving the field.
            if (eventArgs.HasFocus) return;
            try
            {
                var tv = (EditText)sender;
                tv.Text = tv.Text.ToUpperInvariant();
            }
            catch
            {
            }
        }

        public static void MoneyAmountEditTextOnFocusChange(object sender, View.FocusChangeEventArgs eventArgs)
        {
            if (!eventArgs.HasFocus) return;
            MoneyAmountEditTextSimplifyInput((EditText)sender);
        }

        public static void MoneyAmountEditTextSimplifyInput(EditText editText)
        {
            try
            {
                var amount = editText.Text.ParseDoubleOrDefault(0);
                // Zero becomes an empty field; any other amount is written without grouping, with
                // a comma decimal separator and at most two decimals, so 1234.567 shows as
                // 1234,57.
                editText.Text = amount == 0 ? "" : string.Format(NumberFormatInfo, "{0:0.##}", amount);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used by the 0.## custom format above, where only the separators matter;
        /// NumberDecimalDigits has no effect on a custom pattern.
        /// </summary>
        private static readonly NumberFormatInfo NumberFormatInfo = new NumberFormatInfo
        {
            NumberDecimalSeparator = ",",
            NumberDecimalDigits = 2,
            NumberGroupSeparator = ""
        };

        public static void NumberDecimalEditTextSetText(EditText editText, string text)
        {
            // Detaching first keeps this write by the code from triggering another rewrite;
            // afterwards the handler is attached even if it was not attached before.
            editText.AfterTextChanged -= NumberDecimalEditTextOnAfterTextChanged;
            editText.Text = text;
            editText.AfterTextChanged += NumberDecimalEditTextOnAfterTextChanged;
        }

        public static void NumberDecimalEditTextOnAfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            try
            {
                var editText = (EditText)sender;
                // Only edits made while the field has focus are normalised, so text set on an
                // unfocused field is left as it is.
                if (!editText.IsFocused) return;
                var text = editText.Text;
                if (string.IsNullOrEmpty(text)) return;

                bool hasDots = text.Contains(".");
                bool hasComma = text.Contains(",");
                // non ci sono punti o virgole
                if (!hasDots && !hasComma) return;

                // semplifica inserimento caratteri punto
                if (hasDots) text = editText.Text?.Replace(".", ",");

                // mantiene solo il primo separatore decimale
                // 1234.56,78 --> 1234,5678
                var count = text.Split(",").Count() - 1;
                // For example, 12,3,4 has two commas: the part up to and including the first comma
                // is 12, and the rest loses its commas, giving 12,34.
                if (count > 1)
                {
                    var intPart = text.Substring(0, text.IndexOf(",") + 1);
                    text = intPart + text.Substring(intPart.Length).Replace(",", "");
                }

                // Stops when nothing changed, which also ends the cycle after the handler's own
                // write.
                if (editText.Text == text) return;

                // ripristina posizione cursore
                var position = editText.SelectionStart;

                // applica modifica senza attivare handler
                NumberDecimalEditTextSetText(editText, text);
                // The cursor position is capped because removing separators can make the text
                // shorter than the old position.
                editText.SetSelection(Math.Min(position, text.Length));
            }
            catch
            {
                return;
            }
        }
    }
}
