/*
 * On launch, builds a new Frame, navigates it to MainPage with the launch arguments, makes it the
 * window's content and activates the window.
 */
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace App11
{
    sealed partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
        }

        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            var rootFrame = new Frame();
            rootFrame.Navigate(typeof(MainPage), e.Arguments);
            Window.Current.Content = rootFrame;
            Window.Current.Activate();
        }
    }
}
