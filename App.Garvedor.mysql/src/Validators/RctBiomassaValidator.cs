/*
 * Validates a RapportoControllo for the biomass variant with FluentValidation. The constructor
 * first pulls in the generic RapportoControlloValidator rules and then adds one rule chain per
 * field. Each chain stops at its first failure, so an empty field reports only the "cannot be
 * empty" message and not also a parse error. Error texts are localized through the Android Context
 * held by the validator.
 */
using System;
using System.Text;
using FluentValidation;
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.Parsing;
using Android.Content;
using AAS=Android.Content.ContextWrapper;
using Android.Content.Res;
using Android.Runtime;
using App.Garvedor.mysql;

namespace App.Garvedor.mysql.Validators
{
    public class RctBiomassaValidator : AbstractValidator<RapportoControllo>
    {
		/// <summary>
		/// Kept after construction because the lambda-based WithMessage calls read resource strings
		/// again each time validation runs.
		/// </summary>
		protected Context context;
		public RctBiomassaValidator (Context context) {
			// Must be assigned before the rules are built, because the non-lambda WithMessage
			// arguments call GetString right away in this constructor. The numeric checks differ
			// by bound: "0" fails PotTermUtile, PotTerm and ModuloTermico (> 0) but passes
			// DurezzaAcqua (>= 0). GruppoTermicoGT must parse to an integer that is a defined
			// GruppoTermicoTipoValues member.
			this.context = context;
			// regole su RCT generico
			Include(new RapportoControlloValidator(context));
			// Matricola
            RuleFor(x => x.Matricola).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.Matricola)));
            // Tipo GT
            RuleFor(x => x.GruppoTermicoGT).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.GruppoTermico)))
                .Must(value => Enum.IsDefined(typeof(GruppoTermicoTipoValues), Parser.ParseInt32(value, 0)))
                .WithMessage(x => string.Format(GetString(Resource.String.validation_tipo_anagrafica_sconosciuto), x.TipoAnagrafica, GetString(Resource.String.tipologia_macchina)));
            // potenza termica effettiva 1 
            RuleFor(x => x.PotTermUtile).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.pot_termica_effettiva1)))
                .Must(value => Parser.ParseDouble(value, 0) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.validation_field_must_be_number), x.PotTermUtile, GetString(Resource.String.pot_termica_effettiva1), 0));
            // potenza termica effettiva 2 
            RuleFor(x => x.PotTerm).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.pot_termica_effettiva2)))
                .Must(value => Parser.ParseDouble(value, 0) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.validation_field_must_be_number), x.PotTerm, GetString(Resource.String.pot_termica_effettiva2), 0));
            // durezza acqua
            RuleFor(x => x.DurezzaAcqua).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.durezza_acqua)))
                .Must(value => Parser.ParseDouble(value, 0) >= 0)
                .WithMessage(x => string.Format(GetString(Resource.String.validation_field_must_be_number_or_greater), x.DurezzaAcqua, GetString(Resource.String.durezza_acqua), 0));
            // combustibile
            RuleFor(x => x.COD_COMB).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.Combustibile)));
            // Modulo Termico
            RuleFor(x => x.ModuloTermico).Cascade(CascadeMode.Stop).NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.cannot_be_empty), GetString(Resource.String.ModuloTermico)))
                .Must(value => Parser.ParseDouble(value, 0) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.validation_field_must_be_number), x.ModuloTermico, GetString(Resource.String.ModuloTermico), 0));
		}
		/// <summary>
		/// Resolves a string resource id through the stored Context. It is used both while the
		/// constructor builds rules and later when error messages are formatted.
		/// </summary>
		protected string GetString (int id) { return context.GetString(id); }
    }
}
