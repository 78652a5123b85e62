/*
 * Loads the supplier archive web page for the user stored locally under key 1, passing that user's
 * escaped credentials and an optional supplier id as query parameters; unlike the customer page it
 * sends no tipo value.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaWebArchivioPdfFornitori")]
    public class pagListaWebArchivioPdfFornitori : Activity
    {
        Database db;
        Android.Webkit.WebView web_view;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ListaArchivioPdfFornitori);

            db = new Database();
            List<Utente> lstSource = new List<Utente>();
            // Reading element 0 requires at least one row; an empty result throws.
            lstSource = db.SelectUtente(1);
            // Null values become empty strings first, since escaping needs a non-null input.
            string utente = System.Uri.EscapeDataString(lstSource[0].User ?? "");
            string password = System.Uri.EscapeDataString(lstSource[0].Password ?? "");
            string dominio = lstSource[0].Dominio;

            web_view = FindViewById<Android.Webkit.WebView>(Resource.Id.webView2);
            web_view.Settings.JavaScriptEnabled = true;

            var aggiucon = "";
            // The extra key is IDfornitore with this exact casing; when it is absent the URL
            // carries only u and p.
            var idfornitore = Intent.GetStringExtra("IDfornitore");
            if (idfornitore != null)
            {
                aggiucon = "&id=" + idfornitore;
            }

            web_view.LoadUrl("https://" + dominio + "/ArchivioFornitoreWeb.aspx?u=" + utente + "&p=" + password + aggiucon);
        }

    }
}
