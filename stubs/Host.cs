// Stand-in for the phone: Android and Xamarin.Forms' Android platform, which start the app and pass it its lifecycle.
#:project ../Pelvolor/Pelvolor.csproj
#:property PublishAot=false
#:property Nullable=disable
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

Device.PlatformServices = DispatchProxy.Create<IPlatformServices, Phone>();
DependencyService.RegisterSingleton(DispatchProxy.Create<ISystemResourcesProvider, Phone>());
var app = new Pelvolor.App();
string line;
while ((line = Console.ReadLine()) != null) {
    if (line == "start") {
        app.SendStart();
        app.MainPage.SendAppearing();
        var webView = ((Arya.WebForm) app.MainPage).GetWebView();
        Console.WriteLine($"{app.MainPage.Title}: {((UrlWebViewSource) webView.Source).Url}");
        webView.EvalRequested += (sender, e) => Console.WriteLine(e.Script);
    } else if (line == "sleep") {
        app.SendSleep();
    } else if (line == "resume") {
        app.SendResume();
    }
}

class Phone : DispatchProxy {
    protected override object Invoke(MethodInfo method, object[] args) {
        if (method.Name == "GetAssemblies") return AppDomain.CurrentDomain.GetAssemblies();
        if (method.Name == "GetSystemResources") return new ResourceDictionary();
        // Other calls do nothing and return defaults; BeginInvokeOnMainThread drops its action,
        // unlike Android, which runs it on the UI thread.
        return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
    }
}
