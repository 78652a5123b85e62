/*
 * Loads a customer archive web page for the user stored locally under key 1, passing that user's
 * escaped credentials, a tipo value and an optional client id as query parameters; everything runs
 * once in OnCreate.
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
    [Activity(Label = "pagListaWebArchivioPdf")]
    public class pagListaWebArchivioPdf : Activity
    {
        Database db;
        Android.Webkit.WebView web_view;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ListaArchivioPdf);

            db = new Database();
            List<Utente> lstSource = new List<Utente>();
            // Element 0 is read below, so at least one row must come back; an empty list throws.
            lstSource = db.SelectUtente(1);
            // Null becomes an empty string before escaping, and escaping keeps characters such as
            // & inside this parameter.
            string utente = System.Uri.EscapeDataString(lstSource[0].User ?? "");
            string password = System.Uri.EscapeDataString(lstSource[0].Password ?? "");
            string dominio = lstSource[0].Dominio;

            web_view = FindViewById<Android.Webkit.WebView>(Resource.Id.webView1);
            web_view.Settings.JavaScriptEnabled = true;

            var tipo = Intent.GetStringExtra("tipo");
            var aggiucon = "";
            var idcliente = Intent.GetStringExtra("idCliente");
            // Without idCliente no id parameter is added.
            if (idcliente != null)
            {
                aggiucon = "&id=" + idcliente;
            }

            web_view.LoadUrl("https://" + dominio + "/ArchivioClienteWeb.aspx?u=" + utente + "&p=" + password + "&tipo="+tipo +aggiucon);
        }

    }
}
