/*
 * Drives the app through Launcher's text actions and checks the screens it returns. Run starts a
 * new app, while Act and Launcher.Act continue the one already running, so later steps see what
 * earlier ones left. Line pulls one view's text out of a screen, and hidden views have no line
 * there. Some tests also read the static face parts that Fragment1 and Fragment3 keep.
 */
using System.Linq;
using Android.App;
using App11.Fragments;
using Xunit;

namespace App11.Tests
{
    /// <summary>
    /// Run seeds Aggregate with the start screen, so with no actions it returns that screen, and
    /// Act seeds it with "". Line strips "id: " from the first matching line, so a bare "toast: "
    /// gives "" rather than null.
    /// </summary>
    public class LennyFaceTests
    {
        /// <summary>Starts the app, acts and returns the last screen.</summary>
        static string Run(params string[] actions) => actions.Aggregate(Launcher.Start(), (_, action) => Launcher.Act(action));

        /// <summary>Acts in the running app and returns the last screen.</summary>
        static string Act(params string[] actions) => actions.Aggregate("", (_, action) => Launcher.Act(action));

        /// <summary>The text shown for one view id, or null.</summary>
        static string Line(string screen, string id) =>
            screen.Split('\n').Where(l => l.StartsWith(id + ": ")).Select(l => l.Substring(id.Length + 2)).FirstOrDefault();

        [Fact]
        public void StartShowsTitleClosedDrawerAndRandomFaces()
        {
            string screen = Run();
            Assert.Equal("Lenny Face Generator", Line(screen, "toolbar"));
            Assert.Equal("closed", Line(screen, "drawerLayout"));
            Assert.NotNull(Line(screen, "tvRandom"));
            // A shown spinner always has a line, even an empty one, so null means spinner1 is not
            // among the shown views.
            Assert.Null(Line(screen, "spinner1"));
            Assert.Null(Line(screen, "tvCustom"));
        }

        [Fact]
        public void HomeButtonOpensAndClosesTheDrawer()
        {
            Assert.Equal("open", Line(Run("home"), "drawerLayout"));
            // Launcher.Act continues the app that Run started, so this second home closes the
            // drawer the first one opened.
            Assert.Equal("closed", Line(Launcher.Act("home"), "drawerLayout"));
        }

        [Fact]
        public void DrawerShowsOneViewClosesAndHiddenViewsKeepTheirState()
        {
            string screen = Run("home", "drawer 2");
            Assert.Equal("closed", Line(screen, "drawerLayout"));
            Assert.NotNull(Line(screen, "tvCustom"));
            Assert.Null(Line(screen, "tvRandom"));
            Assert.Null(Line(screen, "tvLenny"));
            Launcher.Act("pick spEarLeft 2");
            string random = Line(Launcher.Act("drawer 0"), "tvRandom");
            // Position 2 of earsLeft is "{", so the custom view kept the pick made before it was
            // hidden.
            Assert.Equal("{", Line(Launcher.Act("drawer 2"), "spEarLeft"));
            Assert.Equal(random, Line(Launcher.Act("drawer 0"), "tvRandom"));
        }

        [Fact]
        public void RandomFacesShowsRandomPartsAndTheButtonMakesANewFace()
        {
            string first = Line(Run(), "tvRandom");
            Assert.Equal(Fragment1.strEarLeft + Fragment1.strEyeLeft + Fragment1.strMouth + Fragment1.strEyeRight + Fragment1.strEarRight, first);
            Assert.Contains(Fragment1.strEarLeft, Fragment1.earsLeft);
            Assert.Contains(Fragment1.strEyeLeft, Fragment1.eyes);
            Assert.Contains(Fragment1.strMouth, Fragment1.mouths);
            Assert.Contains(Fragment1.strEyeRight, Fragment1.eyes);
            Assert.Contains(Fragment1.strEarRight, Fragment1.earsRight);

            var faces = Enumerable.Range(0, 5).Select(_ => Line(Launcher.Act("tap btnRandom"), "tvRandom")).ToList();
            // Each tap draws all five parts again, so this fails only if every one of the five
            // faces repeats the first.
            Assert.Contains(faces, face => face != first);
        }

        [Fact]
        public void PremadeFacePickShowsCopiesAndToastsIt()
        {
            string screen = Run("drawer 1", "pick spinner1 7");
            Assert.Equal("ಠ_ಠ", Line(screen, "tvLenny"));
            Assert.Equal("ಠ_ಠ", Line(screen, "clipboard"));
            Assert.Equal("Copied To Clipboard", Line(screen, "toast"));
        }

        [Fact]
        public void PremadeSpinnersFirstAutomaticSelectionCopiesNothing()
        {
            string screen = Run("drawer 1");
            Assert.Equal("( ͡° ͜ʖ ͡°)", Line(screen, "spinner1"));
            // Screen's layout makes the spinner's own first selection and raises ItemSelected, and
            // the test expects that event to leave the text, clipboard and toast empty.
            Assert.Equal("", Line(screen, "tvLenny"));
            Assert.Equal("", Line(screen, "clipboard"));
            Assert.Equal("", Line(screen, "toast"));
        }

        [Fact]
        public void CustomFacesPicksBuildTheFace()
        {
            // Layout picks position 0 of each spinner: "(" + " ͡°" + " ͜ʖ" + " ͡°" + ")".
            Assert.Equal("( ͡° ͜ʖ ͡°)", Line(Run("drawer 2"), "tvCustom"));
            // These positions give ʕ, •, ᴥ, • and ʔ from earsLeft, eyes, mouths, eyes and
            // earsRight.
            string screen = Act("pick spEarLeft 4", "pick spEyeLeft 3", "pick spMouth 3", "pick spEyeRight 3", "pick spEarRight 4");
            Assert.Equal("ʕ•ᴥ•ʔ", Line(screen, "tvCustom"));
            Assert.Equal("ʕ•ᴥ•ʔ", Fragment3.strEarLeft + Fragment3.strEyeLeft + Fragment3.strMouth + Fragment3.strEyeRight + Fragment3.strEarRight);
        }

        [Fact]
        public void CopyCopiesTheShownViewsFace()
        {
            Assert.Equal(Line(Launcher.Start(), "tvRandom"), Line(Launcher.Act("menu copy"), "clipboard"));
            string screen = Act("drawer 1", "pick spinner1 2", "drawer 2", "pick spMouth 1", "menu copy");
            Assert.Equal("( ͡°_ ͡°)", Line(screen, "clipboard"));
            Assert.Equal("copied to clipboard", Line(screen, "toast"));
            Launcher.Act("drawer 1");
            // Back on the premade view, copy gives spinner1's earlier pick at position 2, not the
            // custom face.
            Assert.Equal("ʕ•ᴥ•ʔ", Line(Launcher.Act("menu copy"), "clipboard"));
        }

        [Fact]
        public void RotationKeepsOnlyTheShownViewAndItsCopy()
        {
            string screen = Run("drawer 2", "rotate");
            Assert.Null(Line(screen, "tvRandom"));
            Assert.Equal(Line(screen, "tvCustom"), Line(Launcher.Act("menu copy"), "clipboard"));
            Assert.Null(Line(Launcher.Act("drawer 0"), "tvCustom"));
        }
    }
}
