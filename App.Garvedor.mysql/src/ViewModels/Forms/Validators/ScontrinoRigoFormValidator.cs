/*
 * Validates one ScontriniDettagli receipt line. IdReparto must be a defined
 * ScontrinoRepartoIdValues member, the price must be zero or more, and the quantity must be
 * positive. Descrizione must be non-empty, pass StringAsciiPrintable and fit a maximum length of
 * at most 40. Both constructors set the length and the Context before calling InitializeValidator,
 * because the rules read both when they are built.
 */
using System;
using Android.Content;
using App.Garvedor.Domain;
using FluentValidation;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Services.Validators.PropertyValidators;

namespace App.Garvedor.mysql.ViewModels.Forms.Validators
{
    public class ScontrinoRigoFormValidator: AbstractValidator<ScontriniDettagli>
    {
        private readonly Context context;

        private readonly int descrizioneMaximumLength;
        private const int DescrizioneMaximumLengthDefault = 40;

        public ScontrinoRigoFormValidator(Context context) 
        {
            descrizioneMaximumLength = DescrizioneMaximumLengthDefault;
            this.context = context;
            InitializeValidator();
        }

        /// <summary>
        /// A positive limit is capped at 40 and any other value falls back to 40: for example 60
        /// gives 40, 20 gives 20, and 0 or -5 gives 40.
        /// </summary>
        public ScontrinoRigoFormValidator(Context context, int descrizioneMaximumLength) 
        {
            this.context = context;
            this.descrizioneMaximumLength = (descrizioneMaximumLength > 0) ? 
                Math.Min(DescrizioneMaximumLengthDefault, descrizioneMaximumLength) : 
                DescrizioneMaximumLengthDefault;

            InitializeValidator();
        }

        private void InitializeValidator()
        {
            RuleFor(x => x.IdReparto)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(GetString(Resource.String.error_field_required))
                .Must(value => Enum.IsDefined(typeof(ScontrinoRepartoIdValues), value))
                .WithMessage(GetString(Resource.String.error_field_validation_failed));

            // A price of zero is accepted. Prezzo and Quantita use the library's default messages
            // instead of resource strings.
            RuleFor(x => x.Prezzo)
                .GreaterThanOrEqualTo(0);

            RuleFor(x => x.Quantita)
                .GreaterThan(0);

            // The length check runs only after the text is non-empty and passes
            // StringAsciiPrintable, since Cascade Stop halts at the first failure.
            RuleFor(x => x.Descrizione)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(GetString(Resource.String.error_field_required))
                .StringAsciiPrintable()
                .MaximumLength(descrizioneMaximumLength).WithMessage(GetString(Resource.String.error_text_low_max_length));
        }

        protected string GetString(int id)
        {
            return context.GetString(id);
        }
    }
}
