/*
 * Binds a list of Deposito spare parts to rows showing the article code, the description stripped
 * of HTML and a price line. GetView works out a VAT-inclusive price from the sale price and VAT
 * rate strings. The wording of the price line then depends on the quantity and on whether a
 * non-zero gross price came out. Rows are identified only through GetItemId, which returns the
 * entry's Id, because GetItem returns null at every position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;

namespace App.Garvedor.mysql.Resources
{
    public class ListViewAdapterRicambi : BaseAdapter
    {
        Activity activity;
        List<Deposito> lstRicambi;
        /// <summary>
        /// Helper used to strip HTML from the article description.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();

        public ListViewAdapterRicambi(Activity activity, List<Deposito> lstRicambi)
        {
            this.activity = activity;
            this.lstRicambi = lstRicambi;
        }

        public override int Count
        {
            get
            {
                // Reads the list passed in at construction, so changes made to that list are seen
                // here.
                return lstRicambi.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // Indexes the list directly, so a position outside it throws
            // ArgumentOutOfRangeException.
            return lstRicambi[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView
                       ?? activity
                          .LayoutInflater
                          .Inflate(Resource.Layout.ListAllRicambi, parent, false);
            TextView TextV_ric_articolo = view.FindViewById<TextView>(Resource.Id.TextV_ric_articolo);
            TextView TextV_ric_descarticolo = view.FindViewById<TextView>(Resource.Id.TextV_ric_descarticolo);
            TextView TextV_prezzoriv = view.FindViewById<TextView>(Resource.Id.TextV_prezzoriv);

            var iva = lstRicambi[position].Iva;
            var prezzo = lstRicambi[position].PrezzoVendita;
            // The gross price stays 0 when PrezzoVendita is empty, and a missing VAT rate falls
            // back to 22. Example: price "10" with VAT "" gives 10 * (100 + 22) / 100 = 12.2. The
            // conversions use the current culture, and a non-numeric string throws here, outside
            // the try below.
            var prezzoivato = 0.00;
            if (prezzo != "")
            {
                if (iva == "")
                {
                    iva = "22";
                }
                prezzoivato = (Convert.ToDouble(Convert.ToDouble(prezzo)) * Convert.ToDouble((Convert.ToDouble(100) + Convert.ToDouble(iva)) / Convert.ToDouble(100)));
            }
            

            TextV_ric_descarticolo.Text = ua.rimuoviHTML(lstRicambi[position].DescrizioneArticolo);
            TextV_ric_articolo.Text = lstRicambi[position].Articolo;
            // Any exception while building the price line is swallowed, and the line keeps
            // whatever text it already had.
            try
            {
                var Qt = "0";
                if (lstRicambi[position].Qt.ToString() != null)
                {
                    Qt = lstRicambi[position].Qt.ToString();
                }
                // A non-zero quantity is shown first. When the gross price is 0, only the raw
                // price follows; otherwise the rate and the gross price follow, formatted with N2,
                // so 12.2 shows as "12.20" with the current culture's separators.
                if (Qt != "0")
                {
                    if (prezzoivato == 0)
                    {
                        TextV_prezzoriv.Text = "Qt. " + lstRicambi[position].Qt.ToString() + " Prezzo: " + lstRicambi[position].PrezzoVendita.ToString();
                    }
                    else
                    {
                        TextV_prezzoriv.Text = "Qt. " + lstRicambi[position].Qt.ToString() + " Pr.: " + lstRicambi[position].PrezzoVendita.ToString() + " (" + iva + ") Pr.Iva Comp: " + prezzoivato.ToString("N2");
                    }
                }
                else
                {
                    // With quantity "0", the rate and the gross price are always shown, even when
                    // the gross price is 0.
                    TextV_prezzoriv.Text = " Prezzo: " + lstRicambi[position].PrezzoVendita.ToString() + " (" + iva + ") Pr.Iva Comp: " + prezzoivato.ToString("N2");
                }
            }
            catch (Exception) {
                
            }

            return view;
        }
    }
}
