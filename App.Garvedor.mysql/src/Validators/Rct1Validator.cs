/*
 * Checks a RapportoControllo report with FluentValidation and returns error and warning messages
 * localized from Android string resources. The constructor stores the Android Context, adds the
 * rules of RapportoControlloValidator, then declares one rule chain per property; FluentValidation
 * evaluates them in declaration order on each validation call. Every chain uses CascadeMode.Stop,
 * so a failed emptiness check keeps the numeric or enum parse after it from running. Some chains
 * raise errors, others are tagged Severity.Warning, and a few are switched on or off by other
 * properties of the same report, such as paired "True"/"False" flags and the fuel code.
 */
using Android.Content;
using FluentValidation;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.Parsing;
using System;
using App.Garvedor.Domain;

namespace App.Garvedor.mysql.Validators
{
    /// <summary>
    /// All rules are declared in the constructor, so each instance fixes its plain-string message
    /// texts at creation; a subclass can add rules and reuse the protected context and GetString.
    /// </summary>
    public class Rct1Validator : AbstractValidator<RapportoControllo>
    {
        /// <summary>
        /// Must be set before any GetString call; many messages are formatted while the rules are
        /// being declared, not when validation runs.
        /// </summary>
        protected Context context;

        /// <summary>
        /// Resolves a resource id through the stored Context; it is called both during construction
        /// for fixed messages and later, during validation, from the message lambdas.
        /// </summary>
        protected string GetString(int id) => context.GetString(id);

        /// <summary>
        /// Messages passed as plain strings are formatted here, once, in the context's current
        /// language. Messages passed as lambdas are formatted again at each failure, so they can
        /// embed the value actually entered in the report.
        /// </summary>
        public Rct1Validator(Context context)
        {
            // This assignment must stay first: every string.Format below calls GetString, and with
            // the field still at its default null the constructor would throw a
            // NullReferenceException.
            this.context = context;

            // The included validator's rules run against the same instance, and their failures are
            // merged into one result; because Include is called first, its rules are evaluated
            // before the ones declared below.
            Include(new RapportoControlloValidator(context));

            // Message3 is a template taking one argument, the localized field title; the same
            // pattern reports every mandatory field below.
            RuleFor(x => x.Matricola)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle5)));

            // Stop cascade ensures Parser.ParseInt32 is reached only for a non-empty value, and
            // the parsed number must match a value declared in GruppoTermicoTipoValues. The
            // failure message is a lambda, so it can include the report's TipoAnagrafica at
            // validation time.
            RuleFor(x => x.GruppoTermicoGT)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.RapportoControlloTitle11)))
                .Must(value => Enum.IsDefined(typeof(GruppoTermicoTipoValues), Parser.ParseInt32(value)))
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage5), x.TipoAnagrafica, GetString(Resource.String.rapportoControlloTitle16)));

            // Example: an empty string fails NotEmpty with Message3 and stops there. A value that
            // Parser.ParseDouble reads as 0 passes NotEmpty but fails the > 0 check, giving
            // Message6 formatted with the entered value, the Title4 text and the literal bound
            // "0".
            RuleFor(x => x.NrAppGruppoTermico)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle4)))
                .Must(value => Parser.ParseDouble(value) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage6), x.NrAppGruppoTermico, GetString(Resource.String.rapportoControlloTitle4), "0"));

            // Same shape as the previous chain, with a strict > 0 test, so a value parsed as zero
            // or negative is rejected with Message6.
            RuleFor(x => x.PotTermCentraleUtile)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle21)))
                .Must(value => Parser.ParseDouble(value) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage6), x.PotTermCentraleUtile, GetString(Resource.String.rapportoControlloTitle21), "0"));
        
            RuleFor(x => x.PotTermUtile)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle23)))
                .Must(value => Parser.ParseDouble(value) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage6), x.PotTermUtile, GetString(Resource.String.rapportoControlloTitle23), "0"));

            // PotTerm follows the same > 0 rule; each of the three power fields reports with its
            // own title, so their messages can be told apart.
            RuleFor(x => x.PotTerm)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle19)))
                .Must(value => Parser.ParseDouble(value) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage6), x.PotTerm, GetString(Resource.String.rapportoControlloTitle19), "0"));

            // Unlike the power fields, zero is accepted here (>= 0), and a failure uses Message7
            // instead of Message6: a value parsed as 0 passes, a negative one fails.
            RuleFor(x => x.DurezzaAcqua)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle1)))
                .Must(value => Parser.ParseDouble(value) >= 0)
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage7), x.DurezzaAcqua, GetString(Resource.String.rapportoControlloTitle1), "0"));

            // Only presence is checked here; the same value also switches the Bacharach rule
            // below, which compares it to "03".
            RuleFor(x => x.COD_COMB)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle)));
            
            // ApplyConditionTo.CurrentValidator limits the When to the NotEqual check, so NotEmpty
            // always runs while the "False" check is skipped whenever PrdAcquaCalda is exactly
            // "True". Together with the next rule this requires at least one of the two flags to
            // be "True": with this flag "False" and PrdAcquaCalda "True" both rules pass; with
            // both "False" each rule fails, producing Message13 twice.
            RuleFor(x => x.ClimatizzazioneInvernale)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(GetString(Resource.String.rapportoControlloMessage13))
                .NotEqual(Boolean.FalseString)
                .WithMessage(GetString(Resource.String.rapportoControlloMessage13))
                .When(x => x.PrdAcquaCalda != Boolean.TrueString, ApplyConditionTo.CurrentValidator);

            // Mirror of the previous rule with the roles swapped; an empty value still fails here
            // even when ClimatizzazioneInvernale is "True", because NotEmpty lies outside the
            // condition.
            RuleFor(x => x.PrdAcquaCalda)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(GetString(Resource.String.rapportoControlloMessage13))
                .NotEqual(Boolean.FalseString)
                .WithMessage(GetString(Resource.String.rapportoControlloMessage13))
                .When(x => x.ClimatizzazioneInvernale != Boolean.TrueString, ApplyConditionTo.CurrentValidator);

            // Same paired scheme as the two flags above, applied to tiraggioFor and tiraggioNat
            // with Message14. All comparisons are exact string matches against "True" and "False",
            // the values of Boolean.TrueString and Boolean.FalseString.
            RuleFor(x => x.tiraggioFor)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(GetString(Resource.String.rapportoControlloMessage14))
                .NotEqual(Boolean.FalseString)
                .WithMessage(GetString(Resource.String.rapportoControlloMessage14))
                .When(x => x.tiraggioNat != Boolean.TrueString, ApplyConditionTo.CurrentValidator);

            // As with tiraggioFor, only the "False" check depends on the other flag; tiraggioNat
            // also switches on the Temp_Mandata warning further down.
            RuleFor(x => x.tiraggioNat)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(GetString(Resource.String.rapportoControlloMessage14))
                .NotEqual(Boolean.FalseString)
                .WithMessage(GetString(Resource.String.rapportoControlloMessage14))
                .When(x => x.tiraggioFor != Boolean.TrueString, ApplyConditionTo.CurrentValidator);

            // Each WithSeverity applies only to the validator just before it, so both checks here
            // carry Warning. A value of exactly "0" is treated like an empty one and gets the same
            // Message4 text; with Stop, an empty value yields one warning, not two.
            RuleFor(x => x.B2_1)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle353)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle353)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B2_4)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle352)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle352)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B2_2)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle37)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle37)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B2_3)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle38)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle38)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B3_2)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle54)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle54)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B5_4)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle84)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle84)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B5_5)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle4)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle4)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B5_9)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle41)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle41)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B5_7)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle94)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle94)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B5_3)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle53)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle53)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B6_3)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle73)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle73)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.B6_4)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle23)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle23)))
                .WithSeverity(Severity.Warning);

            // Back to error severity: ModuloTermico must be present and parse to more than zero,
            // like the power fields above.
            RuleFor(x => x.ModuloTermico)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage3), GetString(Resource.String.rapportoControlloTitle17)))
                .Must(value => Parser.ParseDouble(value) > 0)
                .WithMessage(x => string.Format(GetString(Resource.String.rapportoControlloMessage6), x.ModuloTermico, GetString(Resource.String.rapportoControlloTitle17), "0"));

            // The measurement fields from here on only need to be non-empty; no numeric range is
            // checked, and a missing value is reported as a warning.
            RuleFor(x => x.temp_fumi)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle31)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.Temp_Amb)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle30)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.O2)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle40)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.Perd_cal_sens)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle11)))
                .WithSeverity(Severity.Warning);

            // AllValidators extends the When to both checks, so for any COD_COMB other than
            // exactly "03" neither the emptiness check nor the "//" check runs for Bacharach.
            RuleFor(x => x.Bacharach)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle)))
                .NotEqual("//")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle)))
                .WithSeverity(Severity.Warning)
                .When(x => x.COD_COMB == "03", ApplyConditionTo.AllValidators);

            // Each rule is evaluated on its own, so a missing Co2 adds its warning without
            // stopping the other properties from being checked.
            RuleFor(x => x.Co2)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle13)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.CO)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle11)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.RenConPotNom)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle24)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.RenConPotNom)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle23)))
                .WithSeverity(Severity.Warning);

            // PortataCombustibile and TipoPortataCombustibile are checked by separate rules, so
            // either one can add its own warning.
            RuleFor(x => x.PortataCombustibile)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle18)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.TipoPortataCombustibile)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle440)))
                .WithSeverity(Severity.Warning);

            // The warning for a missing Temp_Mandata is raised only when tiraggioNat is exactly
            // "True"; for any other value, including an empty one, this field is not checked.
            RuleFor(x => x.Temp_Mandata)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.RapportoControlloTitle59)))
                .WithSeverity(Severity.Warning)
                .When(x => x.tiraggioNat == Boolean.TrueString, ApplyConditionTo.AllValidators);

            // Same warning pattern as the B-group fields: an empty value or "0" produces a single
            // Message4 warning carrying the Title52 text.
            RuleFor(x => x.VerificaBacharach)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle52)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle52)))
                .WithSeverity(Severity.Warning);

            RuleFor(x => x.VerificaCO)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle25)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle25)))
                .WithSeverity(Severity.Warning);

            // Warnings still land in ValidationResult.Errors, so IsValid is false even when only
            // warning-level rules fail; a caller that wants to proceed despite warnings has to
            // filter the failures by Severity.
            RuleFor(x => x.VerificaRendMinDiLegge)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle51)))
                .WithSeverity(Severity.Warning)
                .NotEqual("0")
                .WithMessage(string.Format(GetString(Resource.String.rapportoControlloMessage4), GetString(Resource.String.rapportoControlloTitle51)))
                .WithSeverity(Severity.Warning);
        }
    }
}
