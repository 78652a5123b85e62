/*
 * Turns a list of StoricoAssistenza records into rowStoricoAssistenza rows. Each row shows date,
 * number, technician, receipt amount, paid status, a description stripped of HTML, and an
 * intervention state decoded from a numeric code. Count reports 0 for a null list, so the list
 * view asks for no rows in that case. The UtilityArchivi instance is used only to clean the
 * description text.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;
using App.Garvedor.Domain;



namespace App.Garvedor.mysql.Resources
{
    public class ListViewAdapterStoricoAssistenza : BaseAdapter
    {
        Activity activity;
        List<StoricoAssistenza> lstStoricoAssistenza;
        UtilityArchivi ua = new UtilityArchivi();
        public ListViewAdapterStoricoAssistenza(Activity activity, List<StoricoAssistenza> lstStoricoAssistenza)
        {
            this.activity = activity;
            this.lstStoricoAssistenza = lstStoricoAssistenza;
        }

        public override int Count
        {
            get
            {
                if (lstStoricoAssistenza !=null)
                {
                    return lstStoricoAssistenza.Count;
                }
                else
                {
                    return 0;
                }
              }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // There is no null check here; with a null list Count is 0, so no valid position
            // exists to reach this line.
            return lstStoricoAssistenza[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // re-use an existing view, if one is available
            // otherwise create a new one
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowStoricoAssistenza, parent, false);
            TextView lblData = view.FindViewById<TextView>(Resource.Id.txt_data);
            TextView lblNumero = view.FindViewById<TextView>(Resource.Id.txt_numero);
            TextView lblDescrizioneInt = view.FindViewById<TextView>(Resource.Id.txt_descrInt);
            // The state text goes into txt_esito and the paid/unpaid text into txt_stato, the
            // reverse of what the variable names suggest.
            TextView lblStato = view.FindViewById<TextView>(Resource.Id.txt_esito);
            TextView lblPagato = view.FindViewById<TextView>(Resource.Id.txt_stato);
            TextView lblTecnico = view.FindViewById<TextView>(Resource.Id.txt_tecnico);
            TextView lblImporto = view.FindViewById<TextView>(Resource.Id.txt_importo);
            lblData.Text = lstStoricoAssistenza[position].Data;
            lblNumero.Text = lstStoricoAssistenza[position].numero;
            lblTecnico.Text = lstStoricoAssistenza[position].Tecnico;
            lblImporto.Text = lstStoricoAssistenza[position].ImportoRicevuta;
            // Only the exact text True counts as paid. Any other value, including lowercase true
            // or an empty string, shows NON PAGATO.
            if (lstStoricoAssistenza[position].pagato == "True")
            {
                lblPagato.Text = "PAGATO";
            }
            else
            {
                lblPagato.Text = "NON PAGATO";
            }
            // Cleared first so that an empty description leaves the label blank instead of keeping
            // a recycled row's text.
            lblDescrizioneInt.Text = "";
            if (lstStoricoAssistenza[position].DescrizioneIntervento!="")
            {
                lblDescrizioneInt.Text = ua.rimuoviHTML(lstStoricoAssistenza[position].DescrizioneIntervento);
            }
 
            // Maps the state code, as text, to a label: a code of 9 becomes "9" and shows IN
            // LAVORAZIONE. A value outside 1 to 12 matches no case and writes nothing, so the
            // label keeps whatever a recycled view last showed.
            switch (lstStoricoAssistenza[position].InterventoSospeso.ToString())
            {

                case "1":
                    lblStato.Text = "SOSPESO";
                    break;
                case "9":
                    lblStato.Text = "IN LAVORAZIONE";
                    break;
                case "2":
                    lblStato.Text = "EFFETTUATO";
                    break;
                case "3":
                    lblStato.Text = "GARANZIA";
                    break;
                case "4":
                    lblStato.Text = "1^ ACCENSIONE";
                    break;
                case "11":
                    lblStato.Text = "PREVENTIVO";
                    break;
                case "12":
                    lblStato.Text = "CONTR. MANUT.NE";
                    break;
                case "5":
                    lblStato.Text = "CONTR. GARANZIA C/DITTA";
                    break;
                case "6":
                    lblStato.Text = "EFFETUATO GARANZIA";
                    break;
                case "7":
                    lblStato.Text = "EFFETT. 1^ ACC.NE";
                    break;
                case "8":
                    lblStato.Text = "EFFETT. CONTR. GARANZIA C/DITTA";
                    break;
                case "10":
                    lblStato.Text = "ANNULLATO";
                    break;
            }


            return view;
        }

     }
}
