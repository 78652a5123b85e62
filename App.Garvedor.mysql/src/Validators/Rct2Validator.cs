/*
 * Extends the base RapportoControllo rules with the checks needed for the Rct2 report. Include
 * brings in every rule of a new RapportoControlloValidator built on the same Context, then the
 * constructor adds serial number, delivery date, circuit and generator counts and three power
 * values. Messages come from Android string resources through GetString, as in the base validator.
 */
using Android.Content;
using App.Garvedor.Domain;
using FluentValidation;
using AlveRen.Parsing;
using System;

namespace App.Garvedor.mysql.Validators {
    public class Rct2Validator : AbstractValidator<RapportoControllo> {
        protected Context context;

        public Rct2Validator(Context context) {
            // Set before any message is built, since GetString below dereferences it during
            // construction.
            this.context = context;
            // Include makes the base rules part of this validator, so a single Validate call
            // reports base and Rct2 failures together.
            Include( new RapportoControlloValidator( context ) );
            RuleFor( x => x.Matricola ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_matricola ) ) );
            // Delivery date counts as missing when empty or "0", both with the NotEmptySub
            // template; the rule is marked Warning.
            RuleFor( x => x.B7 ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmptySub ), GetString( Resource.String.label_dataconsegna ) ) ).NotEqual( "0" ).WithMessage( string.Format( GetString( Resource.String.validation_NotEmptySub ), GetString( Resource.String.label_dataconsegna ) ) ).WithSeverity( Severity.Warning );
            // Without a cascade both checks can run, but an empty or null value never equals "0",
            // so at most one message appears; "0" circuits gets the numeric template with 0 as
            // bound.
            RuleFor( x => x.ClimaNrCircuiti ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmptySub ), GetString( Resource.String.label_climanrcircuiti ) ) ).NotEqual( "0" ).WithMessage( x => string.Format( GetString( Resource.String.validation_Double ), x.ClimaNrCircuiti, GetString( Resource.String.label_climanrcircuiti ), 0 ) ).WithSeverity( Severity.Warning );
            RuleFor( x => x.NumGenCal ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmptySub ), GetString( Resource.String.label_numerogeneratori ) ) ).WithMessage( x => string.Format( GetString( Resource.String.validation_Double ), x.NumGenCal, GetString( Resource.String.label_numerogeneratori ), 0 ) ).WithSeverity( Severity.Warning );
            // These three power values must parse to strictly more than zero, unlike hardness in
            // the base rules, which allows 0: "0" and "-1" fail, "24.5" passes.
            RuleFor( x => x.PotTermCentraleUtile ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_imp_termica ) ) ).Must( ( value ) => Parser.ParseDouble( value, 0 ) > 0 ).WithMessage( x => string.Format( GetString( Resource.String.validation_Double ), x.PotTermCentraleUtile, GetString( Resource.String.label_imp_termica ), 0 ) );
            RuleFor( x => x.PotTermUtile ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_pot_nominale ) ) ).Must( ( value ) => Parser.ParseDouble( value, 0 ) > 0 ).WithMessage( x => string.Format( GetString( Resource.String.validation_Double ), x.PotTermUtile, GetString( Resource.String.label_pot_nominale ), 0 ) );
            RuleFor( x => x.PotTerm ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_portatatermica ) ) ).Must( ( value ) => Parser.ParseDouble( value, 0 ) > 0 ).WithMessage( x => string.Format( GetString( Resource.String.validation_Double ), x.PotTerm, GetString( Resource.String.label_portatatermica ), 0 ) );
        }

        /// <summary>
        /// Same lookup as the base validator's helper; each class holds its own reference to the
        /// Context.
        /// </summary>
        protected string GetString(Int32 id) {
            return context.GetString( id );
        }
    }
}
