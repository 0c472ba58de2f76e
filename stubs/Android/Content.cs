// Stand-in for the Android platform, not Android itself: context, the device's one clipboard,
// bundles, configurations and Android's own resource ids.
namespace Android.Content
{
    public class Context
    {
        public const string ClipboardService = "clipboard";

        /// <summary>
        /// Only the clipboard service exists in this stub; any other name gives null, unlike
        /// Android, which returns that name's system service.
        /// </summary>
        public object GetSystemService(string name) => name == ClipboardService ? new ClipboardManager() : null;
    }

    public class ClipboardManager
    {
        internal static ClipData Clip;

        public ClipData PrimaryClip { get => Clip; set => Clip = value; }
    }

    public class ClipData
    {
        internal string Text;

        public static ClipData NewPlainText(string label, string text) => new ClipData { Text = text };
    }
}

namespace Android.Content.Res
{
    public class Configuration { }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.Runtime { }
namespace Android.Util { }
namespace Java.IO { }
