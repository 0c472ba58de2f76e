/*
 * Hosts a single screen with a toolbar and a navigation drawer listing three face views, and
 * switches among three fragments by showing one and hiding the other two. The drawer's click
 * handler records the visible view in intFrag. The toolbar's copy action reads that value to
 * choose which fragment's static strings to join and place on the clipboard. All three fragments
 * are added once on first creation. After recreation they are looked up by tag, and intFrag is
 * rebuilt from which fragment is visible.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Support.V4.App;
using Android.Content;
using Libraries;
using App11.Fragments;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace App11
{
    [Activity(Label = "Lenny Face Generator", MainLauncher = true, Icon = "@drawable/ic_launcher", Theme = "@style/MyTheme")]
    public class MainActivity : ActionBarActivity
    {
        private Toolbar mToolbar;
        private MyActionBarDrawerToggle mDrawerToggle;
        private DrawerLayout mDrawerLayout;
        private ListView mLeftDrawer;
        private ArrayAdapter mLeftAdapter;
        private List<string> mLeftDataSet;
        private Fragment1 mFragment1;
        private Fragment2 mFragment2;
        private Fragment3 mFragment3;
        /// <summary>
        /// Number of the visible view: 1 is Random Faces, 2 is Premade Faces, 3 is Custom Faces. It
        /// starts at 1 because Fragment1 is the only fragment left unhidden on first creation.
        /// </summary>
        private int intFrag = 1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);

            //Find our controls
            mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            mDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            mLeftDrawer = FindViewById<ListView>(Resource.Id.leftDrawer);

            //Set the support ActionBar to our Toolbar from the layout
            SetSupportActionBar(mToolbar);

            //Create your left drawer items
            mLeftDataSet = new List<string>();
            mLeftDataSet.Add("Random Faces");
            mLeftDataSet.Add("Premade Faces");
            mLeftDataSet.Add("Custom Faces");

            //Apply the adapter
            mLeftAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, mLeftDataSet);
            mLeftDrawer.Adapter = mLeftAdapter;

            //Create action bar drawer toggle which performs the rotation of the drawer indicator when drawer opens/closes
            mDrawerToggle = new MyActionBarDrawerToggle(this, mDrawerLayout, Resource.String.openDrawer, Resource.String.closeDrawer);

            //Attach the action bar drawer toggle to the left drawer
            mDrawerLayout.AddDrawerListener(mDrawerToggle);

            //Enable and show the home button
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            //The title of the Activity
            SupportActionBar.Title = "Lenny Face Generator";

            //Sync the toggle state after onRestoreInstanceState has occurred.
            mDrawerToggle.SyncState();

            // Subscribed before the early return below, so the drawer works both on first creation
            // and after recreation.
            mLeftDrawer.ItemClick += MLeftDrawer_ItemClick;


            // All three fragments are created once and kept for the activity's lifetime; switching
            // views only shows and hides them, so each view keeps its state while hidden. When the
            // activity is recreated, the fragment manager has restored them.
            if (bundle != null)
            {
                // The tags must match the ones used in the Add calls below, or the lookups find
                // nothing.
                mFragment1 = (Fragment1)SupportFragmentManager.FindFragmentByTag("Fragment1");
                mFragment2 = (Fragment2)SupportFragmentManager.FindFragmentByTag("Fragment2");
                mFragment3 = (Fragment3)SupportFragmentManager.FindFragmentByTag("Fragment3");
                // Rebuilds intFrag from visibility, since the field itself is not saved. If
                // Fragment2 is shown the result is 2. If Fragment2 is hidden and Fragment3 is
                // shown it is 3. If both are hidden it is 1.
                intFrag = mFragment2.IsHidden ? (mFragment3.IsHidden ? 1 : 3) : 2;
                // Returning here skips the Add calls, so the restored fragments are not added a
                // second time.
                return;
            }
            mFragment1 = new Fragment1();
            mFragment2 = new Fragment2();
            mFragment3 = new Fragment3();
            //Add the Fragment to the layout
            var transaction = SupportFragmentManager.BeginTransaction();
            // Fragment3 and Fragment2 are added and hidden at once. Fragment1 is added last and
            // left visible, which matches the starting intFrag of 1.
            transaction.Add(Resource.Id.content_frame, mFragment3, "Fragment3");
            transaction.Hide(mFragment3);
            transaction.Add(Resource.Id.content_frame, mFragment2, "Fragment2");
            transaction.Hide(mFragment2);
            transaction.Add(Resource.Id.content_frame, mFragment1, "Fragment1");
            transaction.Commit();

        }

        /// <summary>
        /// Chooses the branch by comparing the clicked item's text with the labels in mLeftDataSet,
        /// so a renamed label must be changed in both places. Each branch shows one fragment, hides
        /// the other two, commits, closes the drawer and updates intFrag for the copy action.
        /// </summary>
        private void MLeftDrawer_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var transaction = SupportFragmentManager.BeginTransaction();
            // The three labels are distinct, so at most one branch runs for a click and the shared
            // transaction is committed at most once.
            if (mLeftDataSet[e.Position] == "Random Faces")
            {
                transaction.Show(mFragment1);
                transaction.Hide(mFragment2);
                transaction.Hide(mFragment3);
                transaction.Commit();
                mDrawerLayout.CloseDrawers();
                intFrag = 1;
            }
            if (mLeftDataSet[e.Position] == "Premade Faces")
            {
                transaction.Show(mFragment2);
                transaction.Hide(mFragment1);
                transaction.Hide(mFragment3);
                transaction.Commit();
                mDrawerLayout.CloseDrawers();
                intFrag = 2;
            }
            if (mLeftDataSet[e.Position] == "Custom Faces")
            {
                transaction.Show(mFragment3);
                transaction.Hide(mFragment1);
                transaction.Hide(mFragment2);
                transaction.Commit();
                mDrawerLayout.CloseDrawers();
                intFrag = 3;
            }
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.OptionsMenu, menu);
            // The copy item comes from the OptionsMenu resource inflated here.
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:

                    // Passes the home button tap to the drawer toggle, and returning true marks
                    // the event as handled.
                    mDrawerToggle.OnOptionsItemSelected(item);

                    return true;
                case Resource.Id.copy:
                    // Starts empty, so a value of intFrag outside 1 to 3 copies nothing.
                    string copyStr = "";

                    if (intFrag == 1)
                    {
                        // Joins the static strings of Fragment1 in the order left ear, left eye,
                        // mouth, right eye, right ear, so the copied face reads left to right.
                        copyStr = Fragment1.strEarLeft + Fragment1.strEyeLeft + Fragment1.strMouth +
                            Fragment1.strEyeRight + Fragment1.strEarRight;
                    }
                    else if (intFrag == 2)
                    {
                        // Premade faces are copied as one ready string instead of being assembled
                        // from parts.
                        copyStr = Fragment2.strLenny;
                    }
                    else if (intFrag == 3)
                    {
                        copyStr = Fragment3.strEarLeft + Fragment3.strEyeLeft + Fragment3.strMouth +
                            Fragment3.strEyeRight + Fragment3.strEarRight;
                    }

                    // Gets the system clipboard service and replaces its primary clip with a plain
                    // text clip that holds the assembled face.
                    ClipboardManager clipboard = (ClipboardManager)GetSystemService(ClipboardService);
                    ClipData clip = ClipData.NewPlainText(" ", copyStr);
                    clipboard.PrimaryClip = clip;
                    Toast.MakeText(this, "copied to clipboard", ToastLength.Short).Show();


                    return true;
                default:
                    // Any other menu item goes to the base class.
                    return base.OnOptionsItemSelected(item);
            }

        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Syncs the toggle again once restoration has finished, so the drawer indicator
            // matches whether the drawer is open.
            mDrawerToggle.SyncState();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            //Pass any configuration change to the drawer toggles
            mDrawerToggle.OnConfigurationChanged(newConfig);
        }
    }
}
