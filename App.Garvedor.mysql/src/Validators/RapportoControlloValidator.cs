/*
 * Checks a RapportoControllo with FluentValidation rules whose error messages come from Android
 * string resources, looked up through the Context passed in. The constructor registers every rule.
 * Most messages are formatted once, with string.Format filling a resource template with a field
 * label, while a few are built per validated instance from the offending value. Nearly every rule
 * chains NotEmpty with StopOnFirstFailure, so an empty field reports one message and any later
 * check on it runs only when it has content. Rct2Validator pulls all of these rules in through
 * Include.
 */
using Android.Content;
using App.Garvedor.Domain;
using FluentValidation;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.Parsing;
using System;

namespace App.Garvedor.mysql.Validators {
    public class RapportoControlloValidator : AbstractValidator<RapportoControllo> {
        protected Context context;

        public RapportoControlloValidator(Context context) {
            // Assigned before any RuleFor because every rule's message calls GetString, which
            // dereferences this field while the constructor is still running.
            this.context = context;
            // Messages built with string.Format here are fixed strings computed now, so they stay
            // in the language the Context resolved at construction time.
            RuleFor( x => x.DataInterv ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_data_intervento ) ) );
            RuleFor( x => x.DataInterv ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_data_intervento ) ) );
            RuleFor( x => x.DalleOre ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_orario_intervento ) ) );
            RuleFor( x => x.ScadenzaManutenzione ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_scadenza_manutenzione ) ) );
            RuleFor( x => x.DataInterv ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_data_intervento ) ) );
            // Missing client code is reported with Warning severity instead of the default Error,
            // so a caller inspecting Severity can tell it apart from the blocking failures; it
            // uses the NotEmptySub template.
            RuleFor( x => x.CodiceCliente ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmptySub ), GetString( Resource.String.label_codice_cliente ) ) ).WithSeverity( Severity.Warning ); ;
            RuleFor( x => x.NomeTecnico ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_nome_cognome_tecnico ) ) );
            // After NotEmpty, the text goes through Parser.ParseInt32 with 0 as second argument
            // and must equal a value defined in Macchina_ResponsabileTitoloResponsabilitaValues,
            // e.g. "2" passes only if some member has value 2. The message is a lambda, formatted
            // at validation time with the entered text as {0} and the label as {1}.
            RuleFor( x => x.TipoAnagrafica ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_tiporesponsabile ) ) ).Must( ( value ) => Enum.IsDefined( typeof( Macchina_ResponsabileTitoloResponsabilitaValues ), Parser.ParseInt32( value, 0 ) ) ).WithMessage( x => string.Format( GetString( Resource.String.validation_TitoloPersona ), x.TipoAnagrafica, GetString( Resource.String.label_tiporesponsabile ) ) );
            // Hardness must parse to a number of at least zero: "-3" fails, while "0" and "15.5"
            // pass. The failure message passes the raw text, the label and 0 as the lower bound to
            // the validation_Double template.
            RuleFor( x => x.DurezzaAcqua ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_durezza ) ) ).Must( ( value ) => Parser.ParseDouble( value, 0 ) >= 0 ).WithMessage( x => string.Format( GetString( Resource.String.validation_Double ), x.DurezzaAcqua, GetString( Resource.String.label_durezza ), 0 ) );
            RuleFor( x => x.funzionamento ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_sistemi_regolazione ) ) );
            RuleFor( x => x.IDditta ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_costruttore ) ) );
            RuleFor( x => x.IdMarca ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_marca ) ) );
            RuleFor( x => x.IndirizzoUbicazione ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_indirizzoubicazione ) ) );
            // A municipality id of "0" is rejected with the same message as an empty one, so both
            // read as no municipality chosen; the cascade means an empty id reports once, not
            // twice.
            RuleFor( x => x.IdComune ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_comune ) ) ).NotEqual( "0" ).WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_comune ) ) );
            RuleFor( x => x.ResponsabileCognome ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_cogr ) ) );
            RuleFor( x => x.ResponsabileNome ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_nomer ) ) );
            RuleFor( x => x.ResponsabileCodFis ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_codfisr ) ) );
            // The XOR makes the two inner rules run only when exactly one of company name and VAT
            // number is filled, so both empty or both filled pass. For example, a filled company
            // name with an empty VAT number fails only the VAT rule.
            When( x => string.IsNullOrEmpty( x.ResponsabileRagioneSociale ) ^ string.IsNullOrEmpty( x.ResponsabilePartitaIva ), delegate
            {
                // The group template gets the missing field's label first and its partner's label
                // second; the partner rule below swaps the order so each message names its own
                // field first.
                RuleFor( x => x.ResponsabileRagioneSociale ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmptyGroup ), GetString( Resource.String.label_ragionesocialer ), GetString( Resource.String.label_partitaivar ) ) );
                RuleFor( x => x.ResponsabilePartitaIva ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmptyGroup ), GetString( Resource.String.label_partitaivar ), GetString( Resource.String.label_ragionesocialer ) ) );
            }
            );
            RuleFor( x => x.ResponsabileVia ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_viar ) ) );
            // As with IdComune, "0" counts as no owner municipality chosen and gets the same
            // message as an empty value.
            RuleFor( x => x.ResponsabileComune ).Cascade( CascadeMode.StopOnFirstFailure ).NotEmpty().WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_comuner ) ) ).NotEqual( "0" ).WithMessage( string.Format( GetString( Resource.String.validation_NotEmpty ), GetString( Resource.String.label_comuner ) ) );
        }

        /// <summary>
        /// Resolves a string resource id through the stored Context; here it is only called during
        /// construction, so the Context must be able to read the app's resources at that point.
        /// </summary>
        protected string GetString(Int32 id) {
            return context.GetString( id );
        }
    }
}
