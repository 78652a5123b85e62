/*
 * Validates a Scontrini receipt. The payment type must be a defined ScontrinoMetodoPagamentoValues
 * member, and the receipt must still be in the not-printed state. CodiceLotteria and CodiceFiscale
 * may not both be filled, and each one is checked for format only when it is filled. Messages come
 * from Android resources, read through the stored Context while the constructor builds the rules.
 */
using System;
using Android.Content;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using FluentValidation;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Services.Validators.PropertyValidators;

namespace App.Garvedor.mysql.ViewModels.Forms.Validators
{
    public class ScontrinoFormValidator : AbstractValidator<Scontrini>
    {
        protected readonly Context context;

        public ScontrinoFormValidator(Context context)
        {
            this.context = context;

            // Cascade Stop means an empty TipoPagamento reports only the required-field message,
            // not the enum check.
            RuleFor(x => x.TipoPagamento)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(GetString(Resource.String.error_field_required))
                .Must(value => Enum.IsDefined(typeof(ScontrinoMetodoPagamentoValues), value)).WithMessage(GetString(Resource.String.error_field_validation_failed));

            // Any Stampato value other than GarvedorConstants.StatoStampaNonStampato fails, so an
            // already printed receipt is rejected.
            RuleFor(x => x.Stampato)
                .Must(value => value == GarvedorConstants.StatoStampaNonStampato).WithMessage(GetString(Resource.String.error_field_validation_failed));

            // If both codes are filled, each rule fails at Empty and Cascade Stop skips its format
            // check, so both fields show the conflict message, with the two labels passed in
            // opposite order. If only CodiceLotteria is filled, CodiceLotteriaScontrini checks its
            // format.
            RuleFor(x => x.CodiceLotteria)
                .Cascade(CascadeMode.Stop)
                .Empty().WithMessage(string.Format(GetString(Resource.String.error_sales_receipt_populate_only_one), GetString(Resource.String.label_fiscal_code), GetString(Resource.String.label_lottery_code)))
                .When(x => !string.IsNullOrEmpty(x.CodiceFiscale))
                .CodiceLotteriaScontrini().WithMessage(GetString(Resource.String.error_field_validation_failed))
                .When(x => !string.IsNullOrEmpty(x.CodiceLotteria));

            // This mirrors the CodiceLotteria rule. If only CodiceFiscale is filled, the
            // CodiceFiscale check runs, and if both codes are empty neither rule reports anything.
            RuleFor(x => x.CodiceFiscale)
                .Cascade(CascadeMode.Stop)
                .Empty().WithMessage(string.Format(GetString(Resource.String.error_sales_receipt_populate_only_one), GetString(Resource.String.label_lottery_code), GetString(Resource.String.label_fiscal_code)))
                .When(x => !string.IsNullOrEmpty(x.CodiceLotteria))
                .CodiceFiscale().WithMessage(GetString(Resource.String.error_field_validation_failed))
                .When(x => !string.IsNullOrEmpty(x.CodiceFiscale));
        }

        protected string GetString(int id)
        {
            return context.GetString(id);
        }
    }
}
