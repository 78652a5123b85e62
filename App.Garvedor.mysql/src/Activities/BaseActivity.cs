/*
 * Provides a base AppCompat activity that builds its screen from overridable resource ids for the
 * layout, the toolbar and the options menu. OnCreate runs Platform.Init for Xamarin.Essentials
 * before InitializeView, so subclasses that extend InitializeView can find their widgets inside
 * base.OnCreate. A toolbar or menu id of 0 skips that setup.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using App.Garvedor.mysql.Resources.DataHelper;
using d = App.Garvedor.Domain;
using Xamarin.Essentials;

namespace App.Garvedor.mysql.Activities
{
    public abstract class BaseActivity : AppCompatActivity
    {
        /// <summary>
        /// Content frame of the window, or null when the window or its decor view is not yet
        /// available.
        /// </summary>
        public virtual ViewGroup RootView
        {
            get { return Window?.DecorView?.FindViewById<ViewGroup>(global::Android.Resource.Id.Content); }
        }

        public virtual int MenuResourceId
        {
            get { return 0; }
        }

        public virtual int ActivityLayoutResourceId
        {
            get { return 0; }
        }

        public virtual int ToolbarResourceId
        {
            get { return Resource.Id.toolbar; }
        }

        public virtual Toolbar Toolbar { get; set; }

        
        public virtual void InitializeView()
        {
            SetContentView(ActivityLayoutResourceId);

            // Subclasses return 0 to keep the theme's own action bar untouched and leave Toolbar
            // null.
            if (ToolbarResourceId != 0)
            {
                Toolbar = FindViewById<Toolbar>(ToolbarResourceId);
                SetSupportActionBar(Toolbar);
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Platform.Init(this, savedInstanceState);

            InitializeView();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (MenuResourceId != 0)
            {
                MenuInflater.Inflate(MenuResourceId, menu);
            }
            
            // Returns true even when no menu was inflated, so the options menu is still prepared.
            return true;
        }
    }
}
