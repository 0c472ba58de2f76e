// Stand-in for the Android platform, not Android itself: views, and layouts and menus
// inflated from the app's own Resources/layout/*.axml and Resources/menu/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Views
{
    public class View
    {
        internal int Id;
        internal bool Hidden;

        /// <summary>The text that the screen shows for this view, or null.</summary>
        internal virtual string Shows => null;

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>This view and the ones in it, in layout order, but for the hidden ones and theirs.</summary>
        internal IEnumerable<View> ShownViews() => Hidden ? Enumerable.Empty<View>() :
            new[] { this }.Concat((this as ViewGroup)?.Children.SelectMany(c => c.ShownViews()) ?? Enumerable.Empty<View>());
    }

    public class ViewGroup : View
    {
        internal List<View> Children = new List<View>();

        public override View FindViewById(int id) =>
            base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater
    {
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Create(Res.Load("layout", resource, ".axml"));

        /// <summary>One view a tag, of the class that the tag's last name gives.</summary>
        static View Create(XElement e)
        {
            string tag = e.Name.LocalName.Split('.').Last();
            var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == tag && typeof(View).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("Error inflating class " + e.Name.LocalName);
            var view = (View)Activator.CreateInstance(type);
            view.Id = Res.Id(e);
            if (view is Android.Widget.TextView text) text.Text = (string)e.Attribute(Res.android + "text") ?? "";
            foreach (var child in e.Elements()) ((ViewGroup)view).Children.Add(Create(child));
            return view;
        }
    }

    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Res.Load("menu", menuRes, ".xml").Elements("item")) ((Menu)menu).Items.Add(new MenuItem { ItemId = Res.Id(item) });
        }
    }

    public interface IMenu { }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    class Menu : IMenu
    {
        internal List<IMenuItem> Items = new List<IMenuItem>();
    }

    class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
    }

    /// <summary>The app's resources: its Resource class, and its files copied beside the program.</summary>
    static class Res
    {
        internal static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        internal static Type R;

        static System.Reflection.FieldInfo[] Fields(string kind) => R.GetNestedType(char.ToUpper(kind[0]) + kind.Substring(1)).GetFields();

        /// <summary>The id that "@+id/name" or "name" names; 0 for none.</summary>
        internal static int Id(string name) => (int?)Fields("id").FirstOrDefault(f => f.Name == name?.Split('/').Last())?.GetValue(null) ?? 0;

        internal static int Id(XElement e) => Id((string)e.Attribute(android + "id"));

        internal static string Name(string kind, int id) => Fields(kind).FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;

        internal static XElement Load(string kind, int id, string extension) =>
            XElement.Load(Path.Combine(AppContext.BaseDirectory, "Resources", kind, Name(kind, id) + extension));
    }
}
