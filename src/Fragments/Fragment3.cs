using System;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace App11.Fragments {
    public class Fragment3 : Android.Support.V4.App.Fragment {

        /// <summary>
        /// Static, so MainActivity reads the face built here from the class.
        /// </summary>
        public static string strEarLeft;
        public static string strEyeLeft;
        public static string strMouth;
        public static string strEyeRight;
        public static string strEarRight;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_3, container, false);
            TextView text = view.FindViewById<TextView>(Resource.Id.tvCustom);

            // Android selects each spinner's first item when the spinner is first laid out, so the
            // face starts from the first part of every list.
            Bind(view, Resource.Id.spEarLeft, Fragment1.earsLeft, part => strEarLeft = part, text);
            Bind(view, Resource.Id.spEyeLeft, Fragment1.eyes, part => strEyeLeft = part, text);
            Bind(view, Resource.Id.spMouth, Fragment1.mouths, part => strMouth = part, text);
            Bind(view, Resource.Id.spEyeRight, Fragment1.eyes, part => strEyeRight = part, text);
            Bind(view, Resource.Id.spEarRight, Fragment1.earsRight, part => strEarRight = part, text);
            return view;
        }

        /// <summary>
        /// Fills one part's spinner; each pick sets that part and shows the face again.
        /// </summary>
        void Bind(View view, int id, string[] parts, Action<string> setPart, TextView text)
        {
            Spinner spinner = view.FindViewById<Spinner>(id);
            var adapter = new ArrayAdapter(Context, Resource.Layout.spinner_item, parts);
            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;

            spinner.ItemSelected += (sender, e) => {
                setPart(parts[e.Position]);
                text.Text = strEarLeft + strEyeLeft + strMouth + strEyeRight + strEarRight;
            };
        }
    }
}
