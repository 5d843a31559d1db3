// Stand-in for the Arya library, which no registry serves.
using Xamarin.Forms;

namespace Arya {
    public class Service {
        public string Name { get; set; }
        public string Uri { get; set; }
    }

    public class WebView : Xamarin.Forms.WebView {
        public WebForm Internal { get; set; }
    }

    public class WebForm : ContentPage {
        readonly Service service;
        readonly string url;
        WebView webView;

        public WebForm(string url) {
            service = (Service) Application.Current.Resources["AryaService"];
            this.url = url;
            Title = service.Name;
        }

        protected override void OnAppearing() {
            if (webView == null) {
                Content = webView = new WebView { Source = url, Internal = this };
            }
        }

        public WebView GetWebView() {
            return webView;
        }

        public void UserLeaving() {
            Tell("leaving");
        }

        public void UserReturning() {
            Tell("returning");
        }

        void Tell(string what) {
            webView.Eval($"navigator.sendBeacon('{service.Uri}', '{service.Name} {what}')");
        }
    }
}
