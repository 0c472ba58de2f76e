using System;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace App11.Fragments {
    public class Fragment1 : Android.Support.V4.App.Fragment {

        /// <summary>
        /// The parts that faces are made of, here and in Fragment3.
        /// </summary>
        public static string[] earsLeft = new string[]{ "(", "[", "{", "༼", "ʕ", "ᕦ(", "(ง", "ヽ(", "┌(", "(ﾉ" };
        public static string[] eyes = new string[]{ " ͡°", "ಠ", "◕", "•", "°", "ʘ", "ಥ", "¬", "^", "⊙", "▀̿", "ᐛ" };
        public static string[] mouths = new string[]{ " ͜ʖ", "_", "‿", "ᴥ", "益", "Д", "ω", "﹏", "ل͜", "▽" };
        public static string[] earsRight = new string[]{ ")", "]", "}", "༽", "ʔ", ")ᕤ", ")ง", ")ﾉ", ")┘", ")ﾉ彡" };

        /// <summary>
        /// Static, so MainActivity reads the face shown here from the class.
        /// </summary>
        public static string strEarLeft;
        public static string strEyeLeft;
        public static string strMouth;
        public static string strEyeRight;
        public static string strEarRight;

        static Random random = new Random();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_1, container, false);
            TextView text = view.FindViewById<TextView>(Resource.Id.tvRandom);
            Button button = view.FindViewById<Button>(Resource.Id.btnRandom);

            NewFace(text);
            button.Click += (sender, e) => NewFace(text);
            return view;
        }

        /// <summary>
        /// Picks each part at random, the two eyes apart, and shows the face.
        /// </summary>
        void NewFace(TextView text)
        {
            strEarLeft = earsLeft[random.Next(earsLeft.Length)];
            strEyeLeft = eyes[random.Next(eyes.Length)];
            strMouth = mouths[random.Next(mouths.Length)];
            strEyeRight = eyes[random.Next(eyes.Length)];
            strEarRight = earsRight[random.Next(earsRight.Length)];
            text.Text = strEarLeft + strEyeLeft + strMouth + strEyeRight + strEarRight;
        }
    }
}
