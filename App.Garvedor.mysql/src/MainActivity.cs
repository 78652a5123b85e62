using System;
using Android.App;
using Android.Content;
using Android.OS;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;
using Result = LanguageExt.Common.Result<bool>;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Home screen and launcher: the drawer screen every home/close item returns to. On creation
    /// it makes the local tables; without a valid activation it opens the connection screen in
    /// its place, otherwise, when started by the launcher on a local store with no reference data
    /// yet, it fills the local store from the company database.
    /// </summary>
    [Activity(Label = "GarveDor", MainLauncher = true, Theme = "@style/AppTheme.NoActionBar")]
    public class MainActivity : MainDrawerActivity
    {
        protected override int ContentViewResourceId => Resource.Layout.activity_main;

        protected override int DisabledNavItemId => Resource.Id.nav_inizio1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            new Database().CreateTables();

            if (!new ConfiguraMobile().Riattiva())
            {
                StartActivity(new Intent(this, typeof(ConfigurazioniFormActivity)));
                Finish();
                return;
            }

            // At the first start only (the launcher's intent, no company downloaded yet): local
            // tables emptied and the reference tables (company, VAT, payments, brands...)
            // downloaded. Later starts, home and the drawer's "Inizio" keep local work not yet synced.
            if (Intent?.Action != Intent.ActionMain || new LeggiDitte().GetList()?.Count > 0)
                return;

            ActivityHelper.LockUiAndRunTask(
                this,
                () =>
                {
                    try
                    {
                        return new Result(new LeggiTabelle().PuliscieAggiorna());
                    }
                    catch (Exception ex)
                    {
                        return new Result(ex);
                    }
                },
                Resource.String.doingSincronizzazione,
                Resource.String.attendere);
        }
    }
}
