/*
 * Validates an EmailMessageFormViewData with FluentValidation and builds its user messages from
 * Android string resources. The Context is stored first because every WithMessage argument calls
 * GetString while the constructor builds the rules. Each message text is therefore fixed at
 * construction time. A missing account, missing recipients or a malformed address is an error,
 * while an empty subject or body is only a warning.
 */
using Android.Content;
using App.Garvedor.mysql.ViewModels.Forms.Models;
using FluentValidation;
using FluentValidation.Validators;

namespace App.Garvedor.mysql.ViewModels.Forms.Validators
{
    public class EmailMessageFormValidator: AbstractValidator<EmailMessageFormViewData>
    {
        protected Context context;

        public EmailMessageFormValidator(Context context)
        {
            this.context = context;

            // EmailAccountId is an int, so NotEmpty fails only on 0, its default value.
            RuleFor(x => x.EmailAccountId)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(string.Format(GetString(Resource.String.error_missing_field), GetString(Resource.String.label_account)));

            // NotEmpty on the list requires at least one recipient.
            RuleFor(x => x.Recipients)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(string.Format(GetString(Resource.String.error_missing_field), GetString(Resource.String.label_recipients)));

            // Each To entry must be non-empty and then a valid address. Cascade Stop skips the
            // address check for an empty entry, so only the missing-field message is reported for
            // it.
            RuleForEach(x => x.Recipients)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(string.Format(GetString(Resource.String.error_missing_field), GetString(Resource.String.label_recipients)))
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible).WithMessage(string.Format(GetString(Resource.String.error_field_invalid), GetString(Resource.String.label_recipients)));

            // The Cc and Bcc lists may be empty. Only the entries they contain are checked for
            // address format.
            RuleForEach(x => x.CcRecipients)
                .Cascade(CascadeMode.Stop)
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible).WithMessage(string.Format(GetString(Resource.String.error_field_invalid), GetString(Resource.String.label_copyto)));

            RuleForEach(x => x.BccRecipients)
                .Cascade(CascadeMode.Stop)
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible).WithMessage(string.Format(GetString(Resource.String.error_field_invalid), GetString(Resource.String.label_copyccto)));

            // Warning severity lets callers tell this result apart from errors. Subject and body
            // share the same warning format string with a different label.
            RuleFor(x => x.Subject)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(string.Format(GetString(Resource.String.warning_missing_subject), GetString(Resource.String.label_subject)))
                .WithSeverity(FluentValidation.Severity.Warning);

            RuleFor(x => x.Body)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(string.Format(GetString(Resource.String.warning_missing_subject), GetString(Resource.String.label_body)))
                .WithSeverity(FluentValidation.Severity.Warning);
        }

        /// <summary>
        /// Resolves a resource id through the stored Context, so the context must be set before any
        /// rule is built.
        /// </summary>
        protected string GetString(int id)
        {
            return context.GetString(id);
        }
    }
}
