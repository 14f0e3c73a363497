using Microsoft.AspNetCore.Components.WebView.Maui;

namespace NorriDor
{
    /// <summary>
    /// The app's page: a BlazorWebView rendering the Routes component into #app of the host page.
    /// </summary>
    public class MainPage : ContentPage
    {
        public MainPage()
        {
            var blazorWebView = new BlazorWebView { HostPage = "wwwroot/index.html" };
            blazorWebView.RootComponents.Add(new RootComponent { Selector = "#app", ComponentType = typeof(Components.Routes) });
            Content = blazorWebView;
        }
    }
}
