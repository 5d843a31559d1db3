/*
 * Starts the app with one WebForm page at a fixed address, and tells that page's web view when the
 * user leaves or returns as the app sleeps and resumes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Arya;

namespace Pelvolor
{
    public partial class App : Application {
        public App() {
			InitializeComponent();
			MainPage = new WebForm("https://app.pelvolor.example/");
		}

        #region State Transitions
		protected override void OnStart() {
            // Handle when your app starts
        }

        /// <summary>
        /// The cast relies on the constructor having made MainPage a WebForm, and the null check
        /// skips pages whose web view does not exist yet.
        /// </summary>
        protected override void OnSleep() {
            // Handle when your app sleeps
            if(((WebForm) MainPage).GetWebView() != null) {
				((WebForm) MainPage).GetWebView().Internal.UserLeaving();
			}
        }

        protected override void OnResume() {
            // Handle when your app resumes
            if(((WebForm) MainPage).GetWebView() != null) {
				((WebForm) MainPage).GetWebView().Internal.UserReturning();
			}
        }
		#endregion
	}
}
