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
        /// <summary>
        /// Does nothing in this stub; in Android it shows the up arrow on the toolbar's home
        /// button.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
    }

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

        public interface IDrawerListener { }
        /// <summary>
        /// The listener is dropped in this stub, so it gets no drawer events, unlike Android, which
        /// calls it as the drawer slides, opens and closes.
        /// </summary>
        public void AddDrawerListener(IDrawerListener listener) { }
        public void CloseDrawers() { Open = false; }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment
    {
        internal View View;
        internal string Tag;
        internal int ContainerId;
        public Context Context { get; internal set; }
        public bool IsHidden { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        internal void CreateView(Activity activity)
        {
            var container = activity.FindViewById<ViewGroup>(ContainerId);
            Context = activity;
            OnCreate(null);
            View = OnCreateView(new LayoutInflater(), container, null);
            View.Hidden = IsHidden;
            container.Children.Add(View);
        }

        /// <summary>A new fragment like this one, as Android restores it.</summary>
        internal Fragment Restore()
        {
            var fragment = (Fragment)Activator.CreateInstance(GetType());
            (fragment.Tag, fragment.ContainerId, fragment.IsHidden) = (Tag, ContainerId, IsHidden);
            return fragment;
        }
    }

    public class FragmentManager
    {
        internal Activity Activity;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction { Activity = Activity };
        public Fragment FindFragmentByTag(string tag) => Activity.Fragments.FirstOrDefault(f => f.Tag == tag);
    }

    public class FragmentTransaction
    {
        internal Activity Activity;
        readonly List<Action> steps = new List<Action>();

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            (fragment.ContainerId, fragment.Tag) = (containerViewId, tag);
            return Step(() =>
            {
                Activity.Fragments.Add(fragment);
                fragment.CreateView(Activity);
            });
        }

        public FragmentTransaction Show(Fragment fragment) => Step(() => fragment.View.Hidden = fragment.IsHidden = false);
        public FragmentTransaction Hide(Fragment fragment) => Step(() => fragment.View.Hidden = fragment.IsHidden = true);

        FragmentTransaction Step(Action step)
        {
            steps.Add(step);
            return this;
        }

        /// <summary>
        /// Runs the steps at once in this stub; Android's Commit only schedules the transaction to
        /// run later on the main thread.
        /// </summary>
        public void Commit() => steps.ForEach(step => step());
    }
}
