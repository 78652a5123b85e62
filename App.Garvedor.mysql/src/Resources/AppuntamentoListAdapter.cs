/*
 * Shows a snapshot of Appuntamenti as agenda rows. Each row shows the date split into day, month
 * abbreviation and year, the times, the client, the reason, the address and the status. Icons for
 * call type and intervention type are chosen by code, and the ZTL and parking markers and the
 * arrival time are shown as well. GetView stores the row position in the button Tag.
 * ArrivoButtonOnClick reads it back and passes the item's IDagenda, parsed to an int, to
 * activity.ActionSetDatiArrivo.
 */
using Android.Widget;
using Android.Views;
using Android.App;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Helper;
using System;
using System.Collections.Generic;
using Android.Content;
using Java.IO;
using AndroidX.AppCompat.Widget;
using AlveRen.GarveDor.Domain.Aggregates.Appuntamenti;
using AlveRen.GarveDor.Domain.Helpers;
using System.Globalization;
using AlveRen.Parsing;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Linq;
using AndroidX.Core.Content.Resources;


namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Plain BaseAdapter over an appointment list that is fixed when the adapter is built.
    /// </summary>
    public class AppuntamentoListAdapter : BaseAdapter
    {
        #region ListAdapter

        protected AppuntamentoListActivity activity;
        protected IReadOnlyList<Appuntamenti> items;

        private UtilityArchivi ua = new UtilityArchivi();

        public AppuntamentoListAdapter(AppuntamentoListActivity activity, IEnumerable<Appuntamenti> items)
        {
            this.activity = activity ?? throw new ArgumentNullException(nameof(activity));
            // ToList copies the sequence, so changes to the source after construction do not reach
            // the adapter. A null sequence makes ToList throw.
            this.items = items.ToList() ?? new List<Appuntamenti>();
        }

        public override int Count => items?.Count ?? 0;

        protected int ViewLayoutResourceId => Resource.Layout.appuntamenti_list_row;

        /// <summary>
        /// Wraps the item so the Java-side list can hold it. A position past the end gives a holder
        /// built from null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return new JavaObjectHolder<Appuntamenti>(items?.ElementAtOrDefault(position));
        }

        public override long GetItemId(int position)
        {
            // Returns 0 when the position is out of range, in the same way as the other adapters.
            return items?.ElementAtOrDefault(position)?.Id ?? 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, attachToRoot: false);

            var item = items?.ElementAtOrDefault(position);
            if (item == null)
                return view;



            #region Menu

            var popupMenuButton = view.FindViewById<AppCompatButton>(Resource.Id.ButtonPopupMenu);
            // Removing the handler before adding it stops a recycled row from running
            // ArrivoButtonOnClick several times per tap.
            popupMenuButton.Click -= ArrivoButtonOnClick;
            popupMenuButton.Click += ArrivoButtonOnClick;
            popupMenuButton.Tag = position.ToString();

            #endregion




            var textView_DataGiorno = view.FindViewById<TextView>(Resource.Id.textView_DataGiorno);
            var textView_DataMese = view.FindViewById<TextView>(Resource.Id.textView_DataMese);
            var textView_DataAnno = view.FindViewById<TextView>(Resource.Id.textView_DataAnno);
            var textView_OraInizio = view.FindViewById<TextView>(Resource.Id.textView_OraInizio);
            var textView_OraFine = view.FindViewById<TextView>(Resource.Id.textView_OraFine);
            var textView_Cliente = view.FindViewById<TextView>(Resource.Id.textView_Cliente);
            var textView_Causale = view.FindViewById<TextView>(Resource.Id.textView_Causale);
            var textView_Indirizzo = view.FindViewById<TextView>(Resource.Id.textView_Indirizzo);
            var textView_Stato = view.FindViewById<TextView>(Resource.Id.textView_Stato);

            var flgModificato = view.FindViewById<TextView>(Resource.Id.flgModificato);
            var flgSincronizzato = view.FindViewById<TextView>(Resource.Id.flgSincronizzato);
            var flgNonSincronizzato = view.FindViewById<TextView>(Resource.Id.flgNonSincronizzato);

            var iconTipoChiamata = view.FindViewById<ImageView>(Resource.Id.iconTipoChiamata);
            var iconTipoIntervento = view.FindViewById<ImageView>(Resource.Id.iconTipoIntervento);

            var iconZTL = view.FindViewById<ImageView>(Resource.Id.iconZTL);
            var iconParcheggio = view.FindViewById<ImageView>(Resource.Id.iconParcheggio);

            var fieldDataArrivo = view.FindViewById<TextView>(Resource.Id.fieldDataArrivo);




            // Data intervento
            textView_DataGiorno.Text = item.data?.Substring(0, 2) ?? "";

            // The date text is read at fixed offsets in dd/MM/yyyy form, so characters 3–4 give
            // the month; for example "03" becomes "MAR". A null date gives empty labels. A
            // non-null string shorter than 10 characters makes Substring throw. Any other month
            // text gives an empty label.
            textView_DataMese.Text = (item.data?.Substring(3, 2) ?? "") switch
            {
                "01" => "GEN",
                "02" => "FEB",
                "03" => "MAR",
                "04" => "APR",
                "05" => "MAG",
                "06" => "GIU",
                "07" => "LUG",
                "08" => "AGO",
                "09" => "SET",
                "10" => "OTT",
                "11" => "NOV",
                "12" => "DIC",
                _ => ""
            };

            // The year is the four characters starting at index 6.
            textView_DataAnno.Text = item.data?.Substring(6, 4) ?? "";




            textView_OraInizio.Text = item.ora ?? "";
            textView_OraFine.Text = item.FineOra ?? "";

            textView_Cliente.Text = item.nominativo ?? "";

            textView_Causale.Text = item.causale ?? "";

            textView_Indirizzo.Text = item.indirizzo ?? "";

            textView_Stato.Text = item.annota ?? "";
            // The background is set for completed appointments and cleared otherwise, so a recycled
            // row does not keep it for an appointment in another state.
            if (item.annota == AppuntamentoStatoValues.Effettuato.Value)
            {
                activity.RunOnUiThread(() =>
                {
                    textView_Stato.SetBackgroundResource(Resource.Drawable.backgroundappuntamentolayoutstato);
                });
            }
            else
            {
                activity.RunOnUiThread(() =>
                {
                    // Resource id 0 removes the background. This clears the highlight when a
                    // recycled row is bound to an appointment that is not completed.
                    textView_Stato.SetBackgroundResource(0);
                });
            }

            // Modificato, sincronizzato
            flgModificato.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            // A modified row shows exactly one of the two sync flags. An unmodified row shows none
            // of them.
            flgSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            flgNonSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;


            // Tipo chiamata
            var iconResourceChiamata = (item.TipoChiamata ?? "") switch
            {
                AppuntamentoTipoChiamataCodes.AppuntamentoTelefonico => Resource.Drawable.iconPhone,
                AppuntamentoTipoChiamataCodes.ClienteInEmergenza => Resource.Drawable.iconEmergenza,
                AppuntamentoTipoChiamataCodes.DocumentoErrato => Resource.Drawable.iconDocumentoerrato,
                AppuntamentoTipoChiamataCodes.IntegrazioneDiLibretto => Resource.Drawable.iconIntegrazionediLibretto,
                AppuntamentoTipoChiamataCodes.MessaInSicurezza => Resource.Drawable.iconMessainsicurezza,
                AppuntamentoTipoChiamataCodes.Preventivo => Resource.Drawable.iconPreventivo,
                AppuntamentoTipoChiamataCodes.ProgrammatoCliente => Resource.Drawable.iconProgrammatocliente,
                AppuntamentoTipoChiamataCodes.Sopralluogo => Resource.Drawable.iconSopralluogo,
                AppuntamentoTipoChiamataCodes.Sostituzione => Resource.Drawable.iconSostituzione,
                AppuntamentoTipoChiamataCodes.SplitMono => Resource.Drawable.iconSplitmono,
                AppuntamentoTipoChiamataCodes.Uscita => Resource.Drawable.iconUscita,
                _ => Resource.Drawable.iconTelefonoinviato
            };
            // Unknown or missing call-type codes fall back to iconTelefonoinviato, so every row
            // gets an icon id. If the drawable lookup returns null, the previous image stays.
            var tipoChiamata = ResourcesCompat.GetDrawable(activity.Resources, iconResourceChiamata, null);
            if (tipoChiamata != null)
                iconTipoChiamata.SetImageDrawable(tipoChiamata);




            // Tipo intervento
            var iconResourceIntervento = (item.TipoIntervento ?? "") switch
            {
                AppuntamentoTipoInterventoCodes.ManutenzioneOrdinaria => Resource.Drawable.iconManutenzioneordinaria,
                AppuntamentoTipoInterventoCodes.Combustione => Resource.Drawable.iconCombustione,
                AppuntamentoTipoInterventoCodes.RiparazioneConPezzi => Resource.Drawable.iconRiparazioneconpezzi,
                AppuntamentoTipoInterventoCodes.RiparazioneDaPreventivo => Resource.Drawable.iconRiparazionedapreventivo,
                AppuntamentoTipoInterventoCodes.RiparazioneMOdiconolimine => Resource.Drawable.iconRiparazionecondiconolimine,
                AppuntamentoTipoInterventoCodes.RiparazioneMOicua => Resource.Drawable.iconRiparazioneConIcua,
                AppuntamentoTipoInterventoCodes.Assistenza => Resource.Drawable.iconAssistenza,
                AppuntamentoTipoInterventoCodes.Lavoro => Resource.Drawable.iconLavoro,
                "9" => Resource.Drawable.iconAltroIntervento,
                _ => Resource.Drawable.iconManutenzioneordinaria
            };
            // The code "9" and every unrecognised or empty intervention code get an icon: "9"
            // shows the other-intervention icon, and the rest fall back to the ordinary
            // maintenance icon.
            var tipoIntervento = ResourcesCompat.GetDrawable(activity.Resources, iconResourceIntervento, null);
            if (tipoIntervento != null)
                iconTipoIntervento.SetImageDrawable(tipoIntervento);

            // The comparison is exact and case-sensitive: only the string "True" shows the marker,
            // while "true" or "1" hide it.
            iconZTL.Visibility = item.ZTL == "True" ? ViewStates.Visible : ViewStates.Gone;
            iconParcheggio.Visibility = item.Parcheggio == "True" ? ViewStates.Visible : ViewStates.Gone;

            flgModificato.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            flgSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            flgNonSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;


            // The arrival time is expected as "yyyy-MM-dd HH:mm:ss" in the invariant culture. When
            // the parser gives null, the field is empty.
            var DataArrivo = Parser.ParseNullableDateTime(item.DataArrivo, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // The seconds are dropped. With the custom format "/", the current culture's date
            // separator is written.
            fieldDataArrivo.Text = DataArrivo != null ? DataArrivo.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;

            return view;
        }

        #endregion ListAdapter

        /// <summary>
        /// Handles a tap on the row button: it finds the tapped appointment from the button's Tag.
        /// </summary>
        protected void ArrivoButtonOnClick(object sender, EventArgs eventArgs)
        {
            // A missing or non-numeric tag becomes -1 and stops the handler.
            int position = Parser.ParseInt32(((View)sender).Tag?.ToString() ?? "", -1);

            if (position < 0)
                return;

            var item = items?.ElementAtOrDefault(position);
            if (item == null)
                return;

            // A non-numeric IDagenda is passed as 0.
            activity.ActionSetDatiArrivo(Parser.ParseInt32(item.IDagenda, 0));
        }
    }
}
