/*
 * Extension that paints a background colour behind each occurrence of a search string in a
 * TextView's text. For case-insensitive matching it searches upper-cased copies, but it places the
 * spans on a SpannableString built from the original text and writes that back to the view.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;

namespace App.Garvedor.mysql.Helpers;

public static class TextViewHelper
{
    public static void HighlightText(this TextView textView,
        string textToHighlight, Color color, bool caseSensitive = false)
    {
        string tvt = textView.Text!;

        if (string.IsNullOrEmpty(textView.Text) || string.IsNullOrEmpty(textToHighlight))
            return;

        if (!caseSensitive)
        {
            tvt = tvt.ToUpper();
            textToHighlight = textToHighlight.ToUpper();
        }

        var sp = new SpannableString(textView.Text);

        int ofs = 0;
        int ofe;

        do
        {
            // The search resumes after the previous match, so matches never overlap: "ana" in
            // "banana" is found at 1, the next search starts at 4 and finds nothing.
            ofe = tvt.IndexOf(textToHighlight, ofs);
            if (ofe < 0) break;

            // ExclusiveExclusive keeps text inserted at either edge of the span from taking the
            // colour.
            sp.SetSpan(new BackgroundColorSpan(color), ofe, ofe + textToHighlight.Length,
                SpanTypes.ExclusiveExclusive);
            textView.SetText(sp, TextView.BufferType.Spannable);

            // this is need if you want to paint all occurrences
            ofs = ofe + textToHighlight.Length;
        } while (ofs < tvt.Length && ofe >= 0);
    }
}
