/*
 * Shows a list of Avvisi as rows with a date block, an icon and three text lines. GetView picks a
 * display date from Scadenza, then Data, then today. It cuts that date into day, month
 * abbreviation and year by fixed offsets. The icon depends on whether the notice has an IDcliente.
 * The annotation text has HTML removed before display.
 */
using Android.Widget;
using Android.Views;
using Android.App;
using System;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using System.Collections.Generic;
using Android.Content;
using Java.IO;



namespace App.Garvedor.mysql.Resources
{
    internal class ListaAvvisi
    {
    }

    public class AvvisiViewHolder : Java.Lang.Object //este holder va a guardar una referencia a los controles de nuestro row de la lista
    {
        public TextView txtScadenzaManutenzione { get; set; }
        public TextView txtScadenzaAnalisi { get; set; }
        public TextView txtScadenzaBollino { get; set; }
        public TextView txtCliente { get; set; }
        public TextView txtApparecchio { get; set; }
        public TextView txtIndirizzo { get; set; }
    }


    /// <summary>
    /// Adapter that indexes the list directly, with no range or null checks.
    /// </summary>
    public class ListViewAdapterAvvisi : BaseAdapter  // deribamos nuestro adaptador de la clase BaseAdapter
    {
        private Activity activity;
        private List<Avvisi> lstAvvisi;


        UtilityArchivi ua = new UtilityArchivi(); 

        /// <summary>
        /// The list is kept by reference, so changes to it show up after the list is refreshed. A
        /// null list makes Count throw.
        /// </summary>
        public ListViewAdapterAvvisi(Activity activity, List<Avvisi> lstAvvisi) //este es el constructor
        {
            this.activity = activity;
            this.lstAvvisi = lstAvvisi;
        }

        public override int Count         //cuantas filas va a tener la lista en total
        {
            get { return lstAvvisi.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Always null, so callers cannot get the notice object back through GetItem.
            return null;
        }

        public override long GetItemId(int position)
        {
            // Direct indexing: a position outside the list throws ArgumentOutOfRangeException.
            return lstAvvisi[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)  //este método es el que controla que mostramos en cada row del listview
        {
            View view = convertView ?? activity.LayoutInflater.Inflate(Resource.Layout.avvisi_list_row, parent, false);


            var textViewDataGiorno = view.FindViewById<TextView>(Resource.Id.textViewDataGiorno);
            var textViewDataMese = view.FindViewById<TextView>(Resource.Id.textViewDataMese);
            var textViewDataAnno = view.FindViewById<TextView>(Resource.Id.textViewDataAnno);
            var textViewCliente = view.FindViewById<TextView>(Resource.Id.textViewCliente);
            var textViewApparecchio = view.FindViewById<TextView>(Resource.Id.textViewApparecchio);
            var textViewIndirizzo = view.FindViewById<TextView>(Resource.Id.textViewIndirizzo);

            var iconseq = view.FindViewById<ImageView>(Resource.Id.iconseq);

            // Today's date is the fallback. With the "dd/MM/yyyy" custom format, "/" becomes the
            // current culture's date separator.
            var Clidata = DateTime.Now.ToString("dd/MM/yyyy");
            // A notice with a client id gets iconseq, and one without gets iconsnew.
            if (lstAvvisi[position].IDcliente != null)
            {
                iconseq.SetImageResource(Resource.Drawable.iconseq);
            }
            else
            {
                iconseq.SetImageResource(Resource.Drawable.iconsnew);
            }

            // Choice of date: a non-empty Scadenza is formatted by FormattaData. An empty Scadenza
            // falls back to a non-empty Data. A null Scadenza keeps today's date even when Data is
            // set.
            if (lstAvvisi[position].Scadenza != null)
            {
                if (lstAvvisi[position].Scadenza != "")
                {
                    Clidata = UtilityArchivi.FormattaData(lstAvvisi[position].Scadenza.ToString());
                }
                else if (lstAvvisi[position].Data != null && lstAvvisi[position].Data != "")
                {
                    Clidata = lstAvvisi[position].Data.ToString();
                }
            }


            // All three Substring calls assume a date string at least 10 characters long, with
            // two-digit day and month and one-character separators. A shorter string throws.
            textViewDataGiorno.Text = Clidata.Substring(0, 2);

            // GEN is also the default, so a month such as "13" or "ab" shows GEN.
            string Mese = "GEN";
            string MeseNumero = Clidata.Substring(3, 2);
            switch (MeseNumero)
            {
                case "01": Mese = "GEN"; break;
                case "02": Mese = "FEB"; break;
                case "03": Mese = "MAR"; break;
                case "04": Mese = "APR"; break;
                case "05": Mese = "MAG"; break;
                case "06": Mese = "GIU"; break;
                case "07": Mese = "LUG"; break;
                case "08": Mese = "AGO"; break;
                case "09": Mese = "SET"; break;
                case "10": Mese = "OTT"; break;
                case "11": Mese = "NOV"; break;
                case "12": Mese = "DIC"; break;
            }

            textViewDataMese.Text = Mese;
            textViewDataAnno.Text = Clidata.Substring(6, 4);

            // The annotation goes through rimuoviHTML before being shown in the appliance view.
            textViewApparecchio.Text = ua.rimuoviHTML(lstAvvisi[position].Annotazione);
            textViewIndirizzo.Text = lstAvvisi[position].Causale;

            // Causale fills the address view and Annota fills the client view.
            textViewCliente.Text = lstAvvisi[position].Annota;

            return view;
        }
    }
}
