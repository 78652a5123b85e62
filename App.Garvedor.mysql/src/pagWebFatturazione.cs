/*
 * Builds the Fatturazione hub. OnCreate wires the toolbar and drawer as in the other section
 * screens, opens the Database and binds six layout tiles. Each tile starts one list screen:
 * invoices, quotes, delivery notes, receipts, notes or due dates. The drawer handler reloads user
 * row 1 on each tap and allows a section only when ScadAttivazione is positive and the section's
 * flag renders as "False". The options menu adds the drawer items when created and handles back,
 * return to MainActivity and exit.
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

namespace App.Garvedor.mysql
{
	/// <summary>
	/// The toolbar title set in OnCreate replaces this label on screen.
	/// </summary>
	[Activity(Label = "pagWebFatturazione")]
	public class pagWebFatturazione : AppCompatActivity
	{
		private Database db;
		private DrawerLayout drawerLayout;
		private NavigationView navigationView;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.pagWebFatturazione);

			var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_Tab);
			toolbar.Title = "Fatturazione";
			toolbar.SetNavigationIcon(Resource.Drawable.MenuHamburger);
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

			drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeButtonEnabled(true);
			// The toolbar argument makes the toggle respond to the navigation icon tap and slide
			// drawerLayout open or closed.
			var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.common_google_play_services_install_title, Resource.String.common_google_play_services_install_title);
			drawerLayout.AddDrawerListener(drawerToggle);
			drawerToggle.SyncState();

			// Gestisce la navigazione
			navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
			// The drawer handler only captures this and db here. db must be assigned before the
			// first tap, which the code below does within OnCreate.
			setupDrawerContent(navigationView);

			// devo creare un solo oggetto DB, altrimenti va in errore
			db = new Database();
			// Called on every creation, and it must finish before the drawer handler's first
			// SelectUtente(1).
			db.CreateTables();


			// Each tile is a LinearLayout looked up by ID. A missing ID returns null and makes the
			// matching Click subscription below throw.
			var ApriWebContainer = FindViewById<LinearLayout>(Resource.Id.layoutTasto_web);
			var ApriPreventiviContainer = FindViewById<LinearLayout>(Resource.Id.layoutTasto_preventivi);
			var ApriDDTContainer = FindViewById<LinearLayout>(Resource.Id.layoutTasto_ddt);
			var ApriRicevuteContainer = FindViewById<LinearLayout>(Resource.Id.layoutTasto_ricevute);
			var ApriNoteContainer = FindViewById<LinearLayout>(Resource.Id.layoutTasto_note);
			var ApriScadenzeContainer = FindViewById<LinearLayout>(Resource.Id.layoutTasto_scadenze);

			// Each tile has its own handler. Every handler starts exactly one list activity with
			// no extras, so the target screens get nothing from this one.
			ApriWebContainer.Click += ApriWebLayout_Click;
			ApriPreventiviContainer.Click += ApriPreventiviLayout_Click;
			ApriDDTContainer.Click += ApriDDTLayout_Click;
			ApriRicevuteContainer.Click += ApriRicevuteLayout_Click;
			ApriNoteContainer.Click += ApriNoteLayout_Click;
			ApriScadenzeContainer.Click += ApriScadenzeLayout_Click;
		}

		/// <summary>
		/// Opens the due dates list. pagListaScadenze receives no data in the Intent.
		/// </summary>
		private void ApriScadenzeLayout_Click(object sender, System.EventArgs e)
		{
			Intent activity = new Intent(this, typeof(pagListaScadenze));
			StartActivity(activity);
		}

		/// <summary>
		/// Opens the notes list.
		/// </summary>
		private void ApriNoteLayout_Click(object sender, System.EventArgs e)
		{
			Intent activity = new Intent(this, typeof(pagListaNote));
			StartActivity(activity);
		}

		/// <summary>
		/// Opens the receipts list.
		/// </summary>
		private void ApriRicevuteLayout_Click(object sender, System.EventArgs e)
		{
			Intent activity = new Intent(this, typeof(pagListaRicevute));
			StartActivity(activity);
		}

		/// <summary>
		/// Opens the delivery notes list.
		/// </summary>
		private void ApriDDTLayout_Click(object sender, System.EventArgs e)
		{
			Intent activity = new Intent(this, typeof(pagListaDDT));
			StartActivity(activity);
		}

		/// <summary>
		/// Opens the quotes list.
		/// </summary>
		private void ApriPreventiviLayout_Click(object sender, System.EventArgs e)
		{
			Intent activity = new Intent(this, typeof(pagListaPreventivi));
			StartActivity(activity);
		}

		/// <summary>
		/// The tile named layoutTasto_web opens the invoice list pagListaFatture.
		/// </summary>
		private void ApriWebLayout_Click(object sender, System.EventArgs e)
		{
			Intent activity = new Intent(this, typeof(pagListaFatture));
			StartActivity(activity);
		}

		/// <summary>
		/// Shared by isInternetAvailable and the drawer handler. Each call replaces it with a fresh
		/// SelectUtente(1) result.
		/// </summary>
		private List<Utente> lstSource = new List<Utente>();

		/// <summary>
		/// Returns true only when the stored domain answers an HTTP request within 5000 ms. Any
		/// exception, including an error status code, gives false.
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

				// An empty result makes the [0] index throw before any section is checked.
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
							// The flag must render exactly as "False". For example, with scadenza
							// 10 and Fatture rendering "False", the invoicing screen opens again
							// on top of this one; with scadenza 0 the toast appears.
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
							// Tabelle is controlled by Blocca.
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
			// Adds the drawer entries at the moment the toolbar menu is created.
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
						// Terminates the process with status 0 without finishing the activities
						// first.
						JavaSystem.Exit(0);
						break;
				}

			}

			// The base result is returned for every item, including those handled above.
			return base.OnOptionsItemSelected(item);
		}


	}
}
