/*
 * Builds the Documenti Impianti screen, with the same toolbar, drawer and menu wiring as the
 * accounting screen. OnCreate sets the layout and title, installs the toolbar as action bar with a
 * drawer toggle, attaches the drawer handler and creates the Database instance that handler later
 * queries. A drawer tap reads user row 1 and either starts the chosen section or shows "Accesso
 * non consentito". The options menu's creation adds the drawer items, and its selection handler
 * goes back, returns to MainActivity or exits.
 */
using System;
using System.Collections.Generic;
using System.Net;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Navigation;
using Java.Lang;
using Plugin.Settings;
using Xamarin.Essentials;

namespace App.Garvedor.mysql
{
	[Activity(Label = "PagWebDocumenti")]
	public class PagWebDocumenti : AppCompatActivity
	{
		private Database db;
		private DrawerLayout drawerLayout;
		private NavigationView navigationView;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.pagWebDocumenti);

			var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_Tab);
			toolbar.Title = "Documenti Impianti";
			toolbar.SetNavigationIcon(Resource.Drawable.MenuHamburger);
			// Lets the window draw the system bar backgrounds itself.
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

			drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			SetSupportActionBar(toolbar);
			// Shows the home affordance that the drawer toggle turns into the hamburger button.
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeButtonEnabled(true);
			var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.common_google_play_services_install_title, Resource.String.common_google_play_services_install_title);
			drawerLayout.AddDrawerListener(drawerToggle);
			drawerToggle.SyncState();

			// Gestisce la navigazione
			navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
			setupDrawerContent(navigationView);

			// devo creare un solo oggetto DB, altrimenti va in errore
			db = new Database();
			db.CreateTables();

		}

		private List<Utente> lstSource = new List<Utente>();

		private bool isInternetAvailable()
		{
			lstSource = db.SelectUtente(1);
			// Read before the try block, so a missing row or null Dominio throws instead of
			// yielding false.
			var dominio = lstSource[0].Dominio.ToString();
			try
			{
				HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create("http://" + dominio);
				// Applies to the wait for the response. Exceeding 5000 ms throws, which the catch
				// turns into false.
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
				// Marks the tapped item and closes the drawer before the permission check. The
				// item stays checked even when access is refused.
				e.MenuItem.SetChecked(true);
				drawerLayout.CloseDrawers();

				lstSource = db.SelectUtente(1);
				// Used as a threshold only: zero or negative blocks every section regardless of
				// its flag.
				int scadenza = lstSource[0].ScadAttivazione;
				var blocca = lstSource[0].Blocca.ToString();
				var agenda = lstSource[0].Agenda.ToString();
				var anagrafiche = lstSource[0].Anagrafica.ToString();
				var assistenza = lstSource[0].Assistenze.ToString();
				var fatture = lstSource[0].Fatture.ToString();
				var contabilita = lstSource[0].Contabilita.ToString();
				var documenti = lstSource[0].Documenti.ToString();
				var magazzino = lstSource[0].Magazzino.ToString();

				// Only the eight section IDs below act. Any other ID just closes the drawer.
				if (e.MenuItem != null)
				{
					switch (e.MenuItem.ItemId)
					{
						case Resource.Id.nav_Fatturazione:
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

							// Choosing Documenti here starts a new PagWebDocumenti on top of this
							// one, provided the check passes.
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
			// The drawer items are added at this point, after OnCreate, together with the toolbar
			// menu.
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
						// Same effect as the system back button, which normally finishes this
						// activity.
						this.OnBackPressed();
						break;
					case Resource.Id.opzioni_quit:
						// Starts MainActivity as a new screen on top of this one.
						var intent = new Intent(this, typeof(MainActivity));
						StartActivity(intent);
						break;
					case Resource.Id.opzioni_esci:
						JavaSystem.Exit(0);
						break;
				}

			}

			return base.OnOptionsItemSelected(item);
		}


	}
}
