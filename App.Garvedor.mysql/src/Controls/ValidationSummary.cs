/*
 * Compound view that inflates a layout with three TextViews for errors, warnings and infos. It
 * stays hidden until SetMessages gets at least one non-empty list. Each list is shown in its own
 * TextView as dash-prefixed lines, and the control hides itself again when all lists are empty or
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace App.Garvedor.mysql.Controls
{
    public class ValidationSummary : LinearLayout
    {
        public ValidationSummary(Context context) : base(context)
        {
            this.InitializeView();
        }

        public ValidationSummary(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.InitializeView();
        }

        public ValidationSummary(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.InitializeView();
        }

        private void InitializeView()
        {
            // Each constructor calls this, so the three TextViews exist before SetMessages looks
            // them up by id.
            Inflate(Context, Resource.Layout.validation_summary_control, this);

            var txtErrors = FindViewById<TextView>(Resource.Id.txtErrors);
            var txtWarnings = FindViewById<TextView>(Resource.Id.txtWarnings);
            var txtInfos = FindViewById<TextView>(Resource.Id.txtInfos);

            txtErrors.Visibility = txtWarnings.Visibility = txtInfos.Visibility = ViewStates.Gone;
            // Gone rather than Invisible, so the empty summary takes no space in the layout.
            this.Visibility = ViewStates.Gone;
        }

        public virtual void SetMessages(
            IEnumerable<string> errors = null,
            IEnumerable<string> warnings = null,
            IEnumerable<string> infos = null)
        {
            var txtErrors = FindViewById<TextView>(Resource.Id.txtErrors);
            var txtWarnings = FindViewById<TextView>(Resource.Id.txtWarnings);
            var txtInfos = FindViewById<TextView>(Resource.Id.txtInfos);

            // Resetting first hides any list an earlier call showed that is empty now. Its old
            // text stays; it is only hidden.
            txtErrors.Visibility = txtWarnings.Visibility = txtInfos.Visibility = ViewStates.Gone;

            if (errors != null && errors.Count() > 0)
            {
                // For errors {"a", "b"} the text is "- a", a newline, then "- b".
                txtErrors.Text = ("- " + string.Join("\n- ", errors));
                txtErrors.Visibility = ViewStates.Visible;
            }

            if (warnings != null && warnings.Count() > 0)
            {
                txtWarnings.Text = ("- " + string.Join("\n- ", warnings));
                txtWarnings.Visibility = ViewStates.Visible;
            }

            if (infos != null && infos.Count() > 0)
            {
                txtInfos.Text = ("- " + string.Join("\n- ", infos));
                txtInfos.Visibility = ViewStates.Visible;
            }

            // Each non-empty list is enumerated three times in this method: by the Count in its
            // block, by Join and by the Count here.
            this.Visibility = (errors != null && errors.Count() > 0) || (warnings != null && warnings.Count() > 0) || (infos != null && infos.Count() > 0) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
