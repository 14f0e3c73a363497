/*
 * Builds the MAUI app. It registers the Blazor web view and the auth, local-storage and PDF
 * services as singletons, so every page shares one instance of each, and sets the default Realm
 * configuration before the app is built.
 */
using NorriDor.Services.Internal;
namespace NorriDor
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder
                .UseMauiApp<App>()
                .ConfigureFonts(fonts => { fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular"); });

            builder.Services.AddMauiBlazorWebView();
            builder.Services.AddSingleton<AuthService>();
            builder.Services.AddSingleton<IRAuthentication, RAuthentication>();
            builder.Services.AddSingleton<IPDFService, PDFService>();
            
            // Initialize Realm with a new configuration
            var config = new Realms.RealmConfiguration() { SchemaVersion = 12 };
            Realms.RealmConfiguration.DefaultConfiguration = config;

            return builder.Build();
        }
    }
}
