using Android.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;

namespace Libraries
{
    /// <summary>
    /// The toggle behind the toolbar's home button: it opens and closes the drawer.
    /// </summary>
    public class MyActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public MyActionBarDrawerToggle(Activity host, DrawerLayout drawerLayout, int openedResource, int closedResource)
            : base(host, drawerLayout, openedResource, closedResource)
        {
        }
    }
}
