/*
 * Base for the app's drawer screens. OnCreate initialises Xamarin.Essentials, then InitializeView
 * sets the layout, the toolbar as action bar, the drawer toggle and the nav header, in that order.
 * Subclasses pick their layout, their menu and a drawer item to disable by overriding the resource
 * id properties. Drawer choices start the matching activities or run a download or sync, and the
 * drawer closes afterwards. The download helpers wrap a reader class's bool result, or its
 * exception, in a Result and hand it to ActivityHelper.LockUiAndRunTask along with the caller's
 * completion callback.
 */
using Android.Content;
using Android.Runtime;
using Android.Views.Accessibility;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using System;
using Android.App;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.Domain;

using Google.Android.Material.Navigation;
using LanguageExt.Common;
using Xamarin.Essentials;
using Result = LanguageExt.Common.Result<bool>;

namespace App.Garvedor.mysql
{
    public abstract class MainDrawerActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener
    {
        protected virtual Android.Views.ViewGroup RootView
        {
            // Returns the activity's content container, or null when there is no window or decor
            // view yet.
            get => (Android.Views.ViewGroup)Window?.DecorView?.FindViewById(Android.Resource.Id.Content);
        }

        /// <summary>
        /// Zero means no options menu is inflated; likewise, a DisabledNavItemId of zero disables
        /// no drawer item.
        /// </summary>
        protected virtual int MenuResourceId { get; } = default(int);

        protected virtual int DisabledNavItemId { get; } = default(int);

        protected virtual int ContentViewResourceId { get; } = Resource.Layout.BaseContainerLayout;

        protected virtual int ToolbarResourceId { get; } = Resource.Id.toolbarBaseContainer;

        protected virtual int DrawerLayoutResourceId { get; } = Resource.Id.drawer_layout;

        protected virtual int NavigationViewResourceId { get; } = Resource.Id.nav_view1;

        protected virtual AndroidX.AppCompat.Widget.Toolbar Toolbar { get; set; }

        protected virtual DrawerLayout DrawerLayout { get; set; }

        protected virtual NavigationView NavigationView { get; set; }

        protected virtual ActionBarDrawerToggle ActionBarDrawerToggle { get; set; }

        protected virtual ImageView NavHeaderImageViewLogoDitta { get; set; }

        protected virtual TextView NavHeaderLabelUsername { get; set; }

        protected virtual TextView NavHeaderLabelNomeDitta { get; set; }

        protected virtual Dialog SelezionaDittaDialog { get; set; }

        public virtual void InitializeNavigationDrawer()
        {
            // Needs Toolbar to be assigned first, which InitializeView does before calling this;
            // the toggle links the drawer to the toolbar's navigation button.
            DrawerLayout = (DrawerLayout)FindViewById(DrawerLayoutResourceId);

            ActionBarDrawerToggle = new ActionBarDrawerToggle(
                this,
                DrawerLayout,
                Toolbar,
                Resource.String.navigation_drawer_open,
                Resource.String.navigation_drawer_close);

            DrawerLayout.AddDrawerListener(ActionBarDrawerToggle);
            // SyncState sets the toggle icon to match whether the drawer is currently open.
            ActionBarDrawerToggle.SyncState();

            NavigationView = FindViewById<NavigationView>(NavigationViewResourceId);

            // Routes drawer item taps to OnNavigationItemSelected.
            NavigationView.SetNavigationItemSelectedListener(this);
        }

        public virtual void InitializeNavHeader()
        {
            try
            {
                // Looks the view up when InitializeNavigationDrawer has not set it, e.g. in a
                // subclass that overrides that method.
                if (this.NavigationView == null)
                {
                    this.NavigationView = FindViewById<NavigationView>(NavigationViewResourceId);
                }

                var navHeaderView = this.NavigationView.GetHeaderView(0);
            }
            catch
            {
            }
        }

        public virtual void InitializeView()
        {
            // Uses the subclass's layout, which must contain the toolbar, drawer and navigation
            // view ids read afterwards.
            this.SetContentView(ContentViewResourceId);

            // A ToolbarResourceId of 0 skips the toolbar and leaves Toolbar null for the drawer
            // toggle.
            if (ToolbarResourceId != default(int))
            {
                Toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(ToolbarResourceId);
                SetSupportActionBar(Toolbar);
            }

            InitializeNavigationDrawer();
            InitializeNavHeader();
        }

        public override void OnBackPressed()
        {
            // Back first closes an open start drawer; the activity handles back normally only when
            // the drawer is already closed.
            DrawerLayout drawerLayout = (DrawerLayout)FindViewById(DrawerLayoutResourceId);
            if (drawerLayout.IsDrawerOpen((int)GravityFlags.Start))
            {
                drawerLayout.CloseDrawer((int)GravityFlags.Start);
            }
            else
            {
                base.OnBackPressed();
            }
           
        }

        #region Eventi

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Xamarin.Essentials needs this before any of its APIs are used in the activity.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);

            // Runs inside OnCreate, so subclasses can call FindViewById right after base.OnCreate.
            InitializeView();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Returning true lets the menu display; with MenuResourceId 0 it stays empty.
            if (MenuResourceId != default(int))
            {
                this.MenuInflater.Inflate(MenuResourceId, menu);
            }

            return true;
       }

        #endregion

        #region Eventi dell'Utente

        public virtual bool OnNavigationItemSelected(IMenuItem item)
        {
            // Tapping the disabled item does no navigation, but the drawer still closes and the
            // tap counts as handled.
            if (DisabledNavItemId != item.ItemId)
            {
                switch (item.ItemId)
                {

                    case Resource.Id.nav_inizio1:
                        StartMainActivity();
                        break;

                    case Resource.Id.nav_anagrafica_apparecchio:

                        StartActivity(new Intent(this, typeof(ApparecchioListActivity)));
                        break;

                    case Resource.Id.nav_inizio_Ap:

                        StartActivity(new Intent(this, typeof(ClienteAppuntamentoListActivity)));
                        break;
                    case Resource.Id.nav_giornateCantiere:
                        StartActivity(new Intent(this, typeof(CantiereGiornataListActivity)));
                        break;

                    case Resource.Id.nav_giornateIntervento:
                        StartActivity(new Intent(this, typeof(InterventoListActivity)));
                        break;

                    case Resource.Id.nav_appuntamenti1:
                        this.ApriAgenda();
                        break;
                    case Resource.Id.nav_impostazioni:

                        StartActivity(new Intent(this, typeof(ConfigurazioniFormActivity)));
                        break;
                    case Resource.Id.nav_syncro:
                        // Runs the full synchronisation directly instead of opening a screen.
                        Aggiornadati();
                        break;

                }
            }

            // Closes the drawer after any choice; returning true marks the item as the selected
            // one.
            DrawerLayout drawerLayout = (DrawerLayout)FindViewById(DrawerLayoutResourceId);
            drawerLayout.CloseDrawer((int)GravityFlags.Start);

            return true;
        }

        protected void StartMainActivity()
        {
            Intent intent = new Intent(this, typeof(MainActivity));
            // ClearTop finishes the activities above an existing MainActivity instead of adding
            // another copy.
            intent.SetFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
        }

        protected void ApriAgenda()
        {
            // The agenda list opens from the completion callback, after the appointment download;
            // the result value is not read.
            DownloadAppuntamenti(result =>
            {
                Intent intent = new Intent(this, typeof(AppuntamentoListActivity));
                intent.PutExtra("Controllo", "0");
                StartActivity(intent);
            });
        }

        protected void ApriGiornateCantiere()
        {
            // Chains two downloads, giornate first and then collaborators, and opens the list only
            // from the inner callback.
            DownloadGiornateCantiere(result =>
            {
                DownloadCollabor(result2 =>
                {
                    StartActivity(new Intent(this, typeof(CantiereGiornataListActivity)));
                });
            });
        }

        public void DownloadCollabor(Action<Result> onCompleted = null)
        {
            ActivityHelper.LockUiAndRunTask(
                this,
                () =>
                {
                    // Any exception becomes a failed Result, so it is passed to onCompleted rather
                    // than thrown out of the task.
                    try
                    {
                        var lg = new LeggiTabelle();
                        bool res = lg.LeggiCollabor();

                        return new Result(res);
                    }
                    catch (Exception ex)
                    {
                        return new Result(ex);
                    }
                },
                Resource.String.download_collaboratori,
                Resource.String.attendere,
                onCompleted);

        }

        protected virtual void DownloadAppuntamenti(Action<Result> onCompleted = null)
        {

            ActivityHelper.LockUiAndRunTask(
                this,
                () =>
                {
                    try
                    {
                        var lg = new LeggiAgenda();
                        bool res = false;
                        // LeggiAppuntamenti is called with false, and its success flag is wrapped
                        // as the Result value.
                        res = lg.LeggiAppuntamenti(false);

                        return new Result(res);
                    }
                    catch (Exception ex)
                    {
                        return new Result(ex);
                    }
                },
                Resource.String.download_agenda,
                Resource.String.attendere,
                onCompleted);
        }

        public virtual void DownloadGiornateCantiere(Action<Result> onCompleted = null)
        {
            ActivityHelper.LockUiAndRunTask(
                this,
                () =>
                {
                    try
                    {
                        LeggiGiornateCantieri DGC = new LeggiGiornateCantieri();
                        bool res = DGC.LeggiGiornate();
                        return new Result(res);
                    }
                    catch (Exception ex)
                    {
                        return new Result(ex);
                    }
                },
                Resource.String.download_cantieri,
                Resource.String.attendere,
                onCompleted);
        }

        private void Aggiornadati()
        {

            UtilitySincronizza SI = new UtilitySincronizza();

            // SincronizzaTutto runs synchronously on the UI thread here, without LockUiAndRunTask,
            // and its bool picks which toast is shown.
            bool Esito = SI.SincronizzaTutto(false);

            if (Esito == true)
            {
                Toast.MakeText(this, "Sincronizzazione eseguita correttamente", ToastLength.Short).Show();

            }
            else
            {
                Toast.MakeText(this, "Errore Sincronizzazione", ToastLength.Short).Show();
            }


        }

        #endregion
    }
}
