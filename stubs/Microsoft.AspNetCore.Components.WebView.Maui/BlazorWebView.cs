// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui (MAUI's BlazorWebView), which no
// registry here serves: the view with what the app's page sets, and the service registration,
// handing on to the served Microsoft.AspNetCore.Components.WebView. Whoever hosts the page (the
// phone, or the phone stand-in) reads the host page and root components from the view.
using Microsoft.Maui.Controls;

namespace Microsoft.AspNetCore.Components.WebView.Maui
{
    public class BlazorWebView : View
    {
        public string HostPage { get; set; }

        public IList<RootComponent> RootComponents { get; } = new List<RootComponent>();
    }

    public class RootComponent
    {
        public string Selector { get; set; }

        public Type ComponentType { get; set; }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class BlazorWebViewServiceCollectionExtensions
    {
        public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services) => services.AddBlazorWebView();
    }
}
