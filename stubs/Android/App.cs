// Stand-in for the Android platform, not Android itself: activities, and the launcher that
// starts the app and does the user's actions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label, Icon, Theme;
        public bool MainLauncher;
    }

    public class Activity : Context
    {
        internal View Content;
        internal Menu Menu = new Menu();
        internal List<Fragment> Fragments = new List<Fragment>();

        public MenuInflater MenuInflater { get; } = new MenuInflater();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        public void SetContentView(int layoutResID) { Content = new LayoutInflater().Inflate(layoutResID, null, false); }
        public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);

        /// <summary>What Android calls when it starts the activity, or recreates it in place of the
        /// old one, whose fragments come back as new ones.</summary>
        internal void Start(Activity old = null)
        {
            var bundle = old == null ? null : new Bundle();
            Fragments = old?.Fragments.Select(f => f.Restore()).ToList() ?? Fragments;
            OnCreate(bundle);
            Fragments.Where(f => f.View == null).ToList().ForEach(f => f.CreateView(this));
            OnPostCreate(bundle);
            OnCreateOptionsMenu(Menu);
        }
    }

    public static class Launcher
    {
        static Activity activity;

        public static void Main()
        {
            Console.WriteLine(Start() + "\n");
            for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Act(line) + "\n");
        }

        /// <summary>Starts the app on a device whose clipboard is empty; returns the screen.</summary>
        public static string Start()
        {
            var type = typeof(Launcher).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Res.R = type.Assembly.GetType(type.Namespace + ".Resource");
            ClipboardManager.Clip = null;
            activity = (Activity)Activator.CreateInstance(type);
            activity.Start();
            return Screen();
        }

        /// <summary>Does one user action: home, drawer N, pick ID N, tap ID, menu ID or rotate. Returns the
        /// screen, or one line that says the action can't be done.</summary>
        public static string Act(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int n = words.Length > 1 && int.TryParse(words.Last(), out int number) ? number : -1;
            int id = words.Length > 1 ? Res.Id(words[1]) : 0;
            var view = activity.Content.ShownViews().FirstOrDefault(v => id != 0 && v.Id == id);
            bool done = (words.FirstOrDefault(), words.Length) switch
            {
                ("home", 1) => Shown<Toolbar>()?.HomeEnabled == true && activity.OnOptionsItemSelected(new MenuItem { ItemId = Android.Resource.Id.Home }),
                ("drawer", 2) => Shown<ListView>()?.Tap(n) == true,
                ("pick", 3) => view is Spinner spinner && spinner.Pick(n),
                ("tap", 2) => view is Button button && button.PerformClick(),
                ("rotate", 1) => Rotate(),
                ("menu", 2) => activity.Menu.Items.FirstOrDefault(i => id != 0 && i.ItemId == id) is IMenuItem item && activity.OnOptionsItemSelected(item),
                _ => false
            };
            return done ? Screen() : "can't do: " + line;
        }

        static bool Rotate()
        {
            var old = activity;
            activity = (Activity)Activator.CreateInstance(old.GetType());
            activity.Start(old);
            return true;
        }

        static T Shown<T>() where T : View => activity.Content.ShownViews().OfType<T>().FirstOrDefault();

        /// <summary>Lays out the shown spinners, as Android does before it draws; then each shown
        /// view that has an id and a text, the toast, which shows once, and the clipboard.</summary>
        static string Screen()
        {
            foreach (var spinner in activity.Content.ShownViews().OfType<Spinner>().ToList()) spinner.LayOut();
            string toast = Toast.Last;
            Toast.Last = null;
            return string.Join("\n", activity.Content.ShownViews().Where(v => v.Id != 0 && v.Shows != null)
                .Select(v => Res.Name("id", v.Id) + ": " + v.Shows)
                .Append("toast: " + toast).Append("clipboard: " + ClipboardManager.Clip?.Text));
        }
    }
}
