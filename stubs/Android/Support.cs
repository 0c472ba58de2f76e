// Stand-in for the Android support libraries, not the libraries themselves: the AppCompat
// activity, action bar and drawer toggle, the toolbar, the drawer layout and v4 fragments.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.App
{
    public class ActionBarActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }
        public FragmentManager SupportFragmentManager => new FragmentManager { Activity = this };

        public void SetSupportActionBar(Toolbar toolbar) { SupportActionBar = new ActionBar { Toolbar = toolbar }; }
    }

    public class ActionBar
    {
        internal Toolbar Toolbar;

        public string Title { get => Toolbar.Title; set => Toolbar.Title = value; }
        public void SetHomeButtonEnabled(bool enabled) { Toolbar.HomeEnabled = enabled; }
        /// <summary>The up indicator is not drawn here.</summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
    }

    /// <summary>It draws no indicator here: it only opens and closes the drawer.</summary>
    public class ActionBarDrawerToggle : DrawerLayout.IDrawerListener
    {
        readonly DrawerLayout drawerLayout;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.drawerLayout = drawerLayout;
        }

        public void SyncState() { }
        public void OnConfigurationChanged(Configuration newConfig) { }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != Android.Resource.Id.Home) return false;
            drawerLayout.Open = !drawerLayout.Open;
            return true;
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        internal string Title;
        internal bool HomeEnabled;
        internal override string Shows => Title;
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        internal bool Open;
        internal override string Shows => Open ? "open" : "closed";

        /// <summary>A listener draws the drawer's indicator, which is not drawn here.</summary>
        public interface IDrawerListener { }
        public void AddDrawerListener(IDrawerListener listener) { }
        public void CloseDrawers() { Open = false; }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment
    {
        internal View View;
        public Context Context { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public class FragmentManager
    {
        internal Activity Activity;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction { Activity = Activity };
    }

    public class FragmentTransaction
    {
        internal Activity Activity;
        readonly List<Action> steps = new List<Action>();

        /// <summary>Creates the fragment's view into the container.</summary>
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            return Step(() =>
            {
                var container = Activity.FindViewById<ViewGroup>(containerViewId);
                fragment.Context = Activity;
                fragment.OnCreate(null);
                fragment.View = fragment.OnCreateView(new LayoutInflater(), container, null);
                container.Children.Add(fragment.View);
            });
        }

        public FragmentTransaction Show(Fragment fragment) => Step(() => fragment.View.Hidden = false);
        public FragmentTransaction Hide(Fragment fragment) => Step(() => fragment.View.Hidden = true);

        FragmentTransaction Step(Action step)
        {
            steps.Add(step);
            return this;
        }

        /// <summary>Applies the steps, then lays out the shown views.</summary>
        public void Commit()
        {
            steps.ForEach(step => step());
            foreach (var spinner in Activity.Content.ShownViews().OfType<Spinner>().ToList()) spinner.LayOut();
        }
    }
}
