/*
 * Builds the Prima Nota screen. OnCreate makes the toolbar the action bar with a drawer toggle,
 * attaches the drawer handler and opens the local Database. Each drawer tap reloads user row 1 and
 * opens a section only when its activation value is above zero and its flag reads "False";
 * otherwise it shows a toast. Creating the options menu also fills the drawer. The options menu
 * can go back, return to MainActivity or end the process.
 */
using System;
using System.Collections.Generic;
using System.Net;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Navigation;
using Java.Lang;
using MySql.Data.MySqlClient;

namespace App.Garvedor.mysql
{
	/// <summary>
	/// Label is only the default title; OnCreate overwrites the toolbar text with "Prima Nota".
	/// </summary>
	[Activity(Label = "PagWebContabilita")]
	public class PagWebContabilita : AppCompatActivity
	{
		private Database db;
		private DrawerLayout drawerLayout;
		private NavigationView navigationView;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.pagWebContabilita);

			var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_Tab);
			toolbar.Title = "Prima Nota";
			toolbar.SetNavigationIcon(Resource.Drawable.MenuHamburger);
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

			drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			// This must precede the SupportActionBar calls below, which configure the toolbar
			// installed here.
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeButtonEnabled(true);
			// Passing the toolbar lets the toggle handle the hamburger tap and open or close
			// drawerLayout. The two string resources are its open and close accessibility
			// descriptions.
			var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.common_google_play_services_install_title, Resource.String.common_google_play_services_install_title);
			drawerLayout.AddDrawerListener(drawerToggle);
			// Matches the toggle icon to the drawer's current open or closed state.
			drawerToggle.SyncState();

			// Gestisce la navigazione
			navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
			// The handler is attached before db is assigned. This works because it reads db only
			// when an item is tapped, after OnCreate returns.
			setupDrawerContent(navigationView);

			// devo creare un solo oggetto DB, altrimenti va in errore
			db = new Database();
			db.CreateTables();

		}

		/// <summary>
		/// Holds the rows from the latest SelectUtente(1). Both the drawer handler and
		/// isInternetAvailable overwrite it and read only element 0.
		/// </summary>
		private List<Utente> lstSource = new List<Utente>();

		/// <summary>
		/// Sends an HTTP GET to the stored domain's root. It returns true if a response arrives
		/// within 5000 ms, and false on any exception, including DNS failure, timeout or an error
		/// status, which GetResponse raises as WebException.
		/// </summary>
		private bool isInternetAvailable()
		{
			lstSource = db.SelectUtente(1);
			var dominio = lstSource[0].Dominio.ToString();
			try
			{
				HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + dominio);
				myRequest.Timeout = 5000; // in milliseconds
				WebResponse myResponse = myRequest.GetResponse();
				myResponse.Close();
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private void setupDrawerContent(NavigationView navigationView)
		{
			navigationView.NavigationItemSelected += (sender, e) =>
			{
				e.MenuItem.SetChecked(true);
				drawerLayout.CloseDrawers();

				// Re-reads row 1 on every tap, so stored permission changes apply without
				// reopening the screen. An empty list makes the [0] index throw.
				lstSource = db.SelectUtente(1);
				int scadenza = lstSource[0].ScadAttivazione;
				var blocca = lstSource[0].Blocca.ToString();
				var agenda = lstSource[0].Agenda.ToString();
				var anagrafiche = lstSource[0].Anagrafica.ToString();
				var assistenza = lstSource[0].Assistenze.ToString();
				var fatture = lstSource[0].Fatture.ToString();
				var contabilita = lstSource[0].Contabilita.ToString();
				var documenti = lstSource[0].Documenti.ToString();
				var magazzino = lstSource[0].Magazzino.ToString();

				if (e.MenuItem != null)
				{
					switch (e.MenuItem.ItemId)
					{
						case Resource.Id.nav_Fatturazione:
							// A section opens only when ScadAttivazione is positive and its flag
							// renders as exactly "False". For example, scadenza 0 always gives the
							// toast, while scadenza 30 with Fatture rendering "False" opens
							// invoicing.
							if (scadenza > 0 && fatture == "False")
							{
								var p = new Intent(this, typeof(pagWebFatturazione));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Tabelle:
							// Tabelle is gated by the Blocca value.
							if (scadenza > 0 && blocca == "False")
							{
								var p = new Intent(this, typeof(PagWebTabelle));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Agenda:
							if (scadenza > 0 && agenda == "False")
							{
								var p = new Intent(this, typeof(PagWebAgendaInterventi));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Anagrafica:
							if (scadenza > 0 && anagrafiche == "False")
							{
								var p = new Intent(this, typeof(PagWebAnagrafiche));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Assistenza:

							if (scadenza > 0 && assistenza == "False")
							{
								var p = new Intent(this, typeof(PagWebAssistenze));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Documenti:

							if (scadenza > 0 && documenti == "False")
							{
								var p = new Intent(this, typeof(PagWebDocumenti));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Contabilita:
							if (scadenza > 0 && contabilita == "False")
							{
								var p = new Intent(this, typeof(PagWebContabilita));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;

						case Resource.Id.nav_Magazzino:
							if (scadenza > 0 && magazzino == "False")
							{
								var p = new Intent(this, typeof(PagWebMagazzino));
								StartActivity(p);
							}
							else
							{
								Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
							}
							break;
					}
				}

			};
		}

		// Inserisco il menu
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.opzioni_menu, menu);
			// The drawer receives its items here, so they appear once the options menu is built.
			navigationView.InflateMenu(Resource.Menu.menu_nav);
			return true;
		}

		// creo le azioni del menu
		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			if (item != null)
			{
				switch (item.ItemId)
				{
					case Resource.Id.opzioni_indietro:
						this.OnBackPressed();
						break;
					case Resource.Id.opzioni_quit:
						var intent = new Intent(this, typeof(MainActivity));
						StartActivity(intent);
						break;
					case Resource.Id.opzioni_esci:
						// Ends the whole process with status 0.
						JavaSystem.Exit(0);
						break;
				}

			}

			// Every case, handled or not, also reaches the base implementation, and its result is
			// returned.
			return base.OnOptionsItemSelected(item);
		}


	}
}
