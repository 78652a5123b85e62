/*
 * Shows a client's interventions from JSON objects in rowSchedaClienteInterventi rows. Each row
 * shows number, date, technician, receipt amount, a description with HTML removed by
 * UtilityArchivi.rimuoviHTML, a coloured paid status, and an outcome decoded from the intervento
 * code. GetItemId reads IdLavoro and the indexer returns the JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaSchedaClienteInterventi : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();
        public ListaSchedaClienteInterventi(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // Converts IdLavoro to long, throwing when it is absent, JSON null or not numeric.
            return (long)items[position]["IdLavoro"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowSchedaClienteInterventi, parent, false);
            TextView lblNumero = view.FindViewById<TextView>(Resource.Id.txt_numero);
            TextView lblData = view.FindViewById<TextView>(Resource.Id.txt_data);
            // The outcome text goes into txt_esito and the paid status into txt_stato.
            TextView lblEsito = view.FindViewById<TextView>(Resource.Id.txt_esito);
            TextView lblTecnico = view.FindViewById<TextView>(Resource.Id.txt_tecnico);
            TextView lblImporto = view.FindViewById<TextView>(Resource.Id.txt_importo);
            TextView lblStato = view.FindViewById<TextView>(Resource.Id.txt_stato);
            TextView lblDescrInt = view.FindViewById<TextView>(Resource.Id.txt_descrInt);
            if (view != null)
            {
                // Only the number is guarded against a missing key. When it is absent the label is
                // not written, so a recycled view keeps the previous row's number. The other keys
                // must be present or ToString throws.
                if (items[position]["numero"] != null)
                {
                    lblNumero.Text = items[position]["numero"].ToString().ToUpper();
                }
                lblData.Text = items[position]["data"].ToString();
                lblTecnico.Text = items[position]["Tecnico"].ToString();
                // F2, then a dot-to-comma swap: under a culture using a dot, 150 shows as 150,00.
                lblImporto.Text = String.Format("{0:F2}", items[position]["ImportoRicevuta"]).Replace(".", ",");
                lblDescrInt.Text = ua.rimuoviHTML(items[position]["deslav"].ToString()) ;
                // Only the text False, which is how a JSON boolean false prints, gives a red NON
                // PAGATO; true or anything else gives a green PAGATO. Text and colour are set
                // together in both branches.
                if (items[position]["Pagato"].ToString()=="False")
                {
                    lblStato.Text = "NON PAGATO";
                    lblStato.SetTextColor(Android.Graphics.Color.ParseColor("#ff0000"));
                }
                else
                {
                    lblStato.Text = "PAGATO";
                    lblStato.SetTextColor(Android.Graphics.Color.ParseColor("#00ff00"));
                }

                // The code is matched as text, so 4 shows 1^ ACCENSIONE and 10 shows ANNULLATO. A
                // value outside 1 to 12 writes nothing, so the label keeps a recycled row's
                // earlier outcome.
                switch (items[position]["intervento"].ToString())
                {

                    case "1":
                        lblEsito.Text = "SOSPESO";
                        break;
                    case "9":
                        lblEsito.Text = "IN LAVORAZIONE";
                        break;
                    case "2":
                        lblEsito.Text = "EFFETTUATO";
                        break;
                    case "3":
                        lblEsito.Text = "GARANZIA";
                        break;
                    case "4":
                        lblEsito.Text = "1^ ACCENSIONE";
                        break;
                    case "11":
                        lblEsito.Text = "PREVENTIVO";
                        break;
                    case "12":
                        lblEsito.Text = "CONTR. MANUT.NE";
                        break;
                    case "5":
                        lblEsito.Text = "CONTR. GARANZIA C/DITTA";
                        break;
                    case "6":
                        lblEsito.Text = "EFFETUATO GARANZIA";
                        break;
                    case "7":
                        lblEsito.Text = "EFFETT. 1^ ACC.NE";
                        break;
                    case "8":
                        lblEsito.Text = "EFFETT. CONTR. GARANZIA C/DITTA";
                        break;
                    case "10":
                        lblEsito.Text = "ANNULLATO";
                        break;
                }
            }

            return view;
        }

     }


    
}
