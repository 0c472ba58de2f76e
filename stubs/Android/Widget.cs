// Stand-in for the Android platform, not Android itself: the widgets that the app's files
// and layouts use, with the events that Android raises for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; }
        internal override string Shows => Text;
    }

    public class Button : TextView
    {
        public event EventHandler Click;

        internal bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class FrameLayout : ViewGroup { }
    public class LinearLayout : ViewGroup { }

    public class ArrayAdapter
    {
        internal readonly IList Items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects) { Items = objects; }
        /// <summary>
        /// Ignored in this stub; Android uses this layout for the rows of the spinner's open
        /// drop-down list.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects) { }
    }

    public class AdapterView : ViewGroup
    {
        public ArrayAdapter Adapter { get; set; }

        public object GetItemAtPosition(int position) => Adapter.Items[position];
        internal bool Has(int position) => Adapter != null && position >= 0 && position < Adapter.Items.Count;

        public class ItemClickEventArgs : EventArgs { public int Position { get; internal set; } }
        public class ItemSelectedEventArgs : EventArgs { public int Position { get; internal set; } }
    }

    public class ListView : AdapterView
    {
        public event EventHandler<ItemClickEventArgs> ItemClick;
        internal override string Shows => string.Join(" | ", Adapter.Items.Cast<object>());

        internal bool Tap(int position)
        {
            if (!Has(position)) return false;
            ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
            return true;
        }
    }

    public class Spinner : AdapterView
    {
        int selected = -1;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        internal override string Shows => selected < 0 ? "" : GetItemAtPosition(selected).ToString();

        internal void LayOut()
        {
            if (selected < 0 && Has(0)) Pick(0);
        }

        /// <summary>ItemSelected fires only when the selection changes.</summary>
        internal bool Pick(int position)
        {
            if (!Has(position)) return false;
            if (position != selected)
            {
                selected = position;
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs { Position = position });
            }
            return true;
        }
    }

    public enum ToastLength { Short, Long }

    public class Toast
    {
        internal static string Last;
        readonly string text;

        Toast(string text) { this.text = text; }
        /// <summary>
        /// The context and duration are ignored in this stub, where Show only records the text;
        /// Android draws the toast over the screen for the given length.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() { Last = text; }
    }
}
