/*
 * Shows a spinner of face strings; on each selection after the first event, the face goes into a
 * text view, onto the clipboard as plain text, and a toast confirms it. The static strLenny holds
 * the text view's text after every selection event, so other code can read the last shown face.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Java.IO;

namespace App11.Fragments {
    public class Fragment2 : Android.Support.V4.App.Fragment {

        public static string strLenny;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_2, container, false);
            // The selection handler captures this counter, so it persists between events; 0 marks
            // the spinner's initial selection, which Android raises without a user pick.
            int intClick = 0;

            Spinner spinner = view.FindViewById<Spinner>(Resource.Id.spinner1);
            TextView text = view.FindViewById<TextView>(Resource.Id.tvLenny);
            string[] faces = new string[]{ "( ͡° ͜ʖ ͡°)" , "¯\\_(ツ)_/¯" , "ʕ•ᴥ•ʔ" ,"( ͡°( ͡° ͜ʖ( ͡° ͜ʖ ͡°)ʖ ͡°) ͡°)","(▀̿Ĺ̯▀̿ ̿)","(ง ͠° ͟ل͜ ͡°)ง","༼ つ ◕_◕ ༽つ","ಠ_ಠ","(;´༎ຶД༎ຶ`)","(づ｡◕‿‿◕｡)づ","[̲̅$̲̅(̲̅5̲̅)̲̅$̲̅]","༼ つ ಥ_ಥ ༽つ","(͡ ͡° ͜ つ ͡͡°)","(ಥ﹏ಥ)","(ノಠ益ಠ)ノ彡┻━┻","[̲̅$̲̅(̲̅ ͡° ͜ʖ ͡°̲̅)̲̅$̲̅]","﴾͡๏̯͡๏﴿ O'RLY?","♪~ ᕕ(ᐛ)ᕗ","(☞ﾟヮﾟ)☞ ☜(ﾟヮﾟ☜)","╚(ಠ_ಠ)=┐","┻━┻ ︵ヽ(`Д´)ﾉ︵ ┻━┻"};
            var adapter = new ArrayAdapter(Context, Resource.Layout.spinner_item, faces);
            adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;



            spinner.ItemSelected += (sender, e) => {
                // Skips that first automatic event so nothing is copied when the view appears.
                if (intClick != 0) {
                    text.Text = spinner.GetItemAtPosition(e.Position).ToString();
                    Toast.MakeText(Context, "Copied To Clipboard", ToastLength.Long).Show();

                    ClipboardManager clipboard = (ClipboardManager)Context.GetSystemService(Context.ClipboardService);
                    ClipData clip = ClipData.NewPlainText(" ", spinner.GetItemAtPosition(e.Position).ToString());
                    clipboard.PrimaryClip = clip;
                }
                // Runs on the skipped first event too, storing whatever the text view held then.
                strLenny = text.Text;
                intClick++;

            };
            return view;
        }
    }
}
