/*
 * Shows appointment JSON objects in rowRicercaWebAppuntamenti rows. The Data text is split into
 * day, month and year labels, and name, address, start and end time, reason and technician are
 * added in upper case. GetItemId reads IDagenda and the indexer returns the JObject. Rows whose
 * date fails UtilityArchivi.dataValida are blanked rather than filled.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;


namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebAppuntamenti : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        /// <summary>
        /// Used only for numeroMese on the month part.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        public ListaListaWebAppuntamenti(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // Converts IDagenda to long; an absent, null or non-numeric value throws.
            return (long)items[position]["IDagenda"];

        }

        public override object this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // re-use an existing view, if one is available
            // otherwise create a new one
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaWebAppuntamenti, parent, false);
            TextView lblMese = view.FindViewById<TextView>(Resource.Id.txt_mese);
            TextView lblGiorno = view.FindViewById<TextView>(Resource.Id.txt_giorno);
            TextView lblAnno = view.FindViewById<TextView>(Resource.Id.txt_anno);
            TextView lblNominativo = view.FindViewById<TextView>(Resource.Id.txt_nominativo);
            TextView lblIndirizzo = view.FindViewById<TextView>(Resource.Id.txt_indirizzo);
            TextView lblOraI = view.FindViewById<TextView>(Resource.Id.txt_oraI);
            TextView lblOraF = view.FindViewById<TextView>(Resource.Id.txt_oraF);
            TextView lblCausale = view.FindViewById<TextView>(Resource.Id.txt_causale);
            TextView lblTecnico = view.FindViewById<TextView>(Resource.Id.txt_tecnico);
            
            // When the date is invalid the whole row is left blank, so a recycled view does not keep
            // the previous appointment's text.
            if (view != null && UtilityArchivi.dataValida(items[position]["Data"].ToString()))
            {
                string d = items[position]["Data"].ToString();
                
                // Expects day/month/year separated by slashes: part 0 is the day, part 1 the month
                // and part 2 the year. Any text after the year, such as a time, stays in part 2
                // and is shown with it. Fewer than three parts throws IndexOutOfRangeException
                // below.
                string[] data = d.Split('/', StringSplitOptions.None);
            
                lblGiorno.Text = data[0];
                // The month part is passed through ua.numeroMese, and its result is what the label
                // shows.
                lblMese.Text = ua.numeroMese( data[1]);
                lblAnno.Text = data[2];
                
                // All six texts are upper-cased. A key absent from the object makes ToString
                // throw.
                lblNominativo.Text = items[position]["nominativo"].ToString().ToUpper();
                lblIndirizzo.Text = items[position]["Indirizzo"].ToString().ToUpper();
                lblOraI.Text = items[position]["daOra"].ToString().ToUpper();
                lblOraF.Text = items[position]["FineOra"].ToString().ToUpper();
                lblCausale.Text = items[position]["causale"].ToString().ToUpper();
                lblTecnico.Text = items[position]["tecnico"].ToString().ToUpper();
            }
            else if (view != null)
            {
                lblGiorno.Text = "";
                lblMese.Text = "";
                lblAnno.Text = "";
                lblNominativo.Text = "";
                lblIndirizzo.Text = "";
                lblOraI.Text = "";
                lblOraF.Text = "";
                lblCausale.Text = "";
                lblTecnico.Text = "";
            }
            return view;
        }

     }


    
}
