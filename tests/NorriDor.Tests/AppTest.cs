/*
 * Base for the page tests: a bUnit context that builds the app's real services with MauiProgram
 * and points Realm's default configuration at a new file in the temporary folder. bUnit falls back
 * to the app's services for anything it does not register itself. SharedFiles takes the place of
 * MAUI's share sheet so a shared PDF's path can be checked.
 */
using System.Diagnostics;
using System.Reflection;
using Bunit;
using Bunit.TestDoubles;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Hosting;
using NorriDor;
using NorriDor.Services.Internal;
using Realms;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorriDor.Tests;

/// <summary>
/// Renders the app's pages with its services as MauiProgram wires them, on a fresh Realm file.
/// </summary>
public abstract class AppTest : BunitContext
{
    protected readonly MauiApp App = MauiProgram.CreateMauiApp();

    protected AppTest()
    {
        // A new file per test keeps each test's users, tokens and inspections apart; every
        // Realm.GetInstance reads this static, which is why tests don't run in parallel.
        RealmConfiguration.DefaultConfiguration = new RealmConfiguration(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".realm"));
        // Services that bUnit's own container lacks, such as the store, come from the app's
        // provider.
        Services.AddFallbackServiceProvider(App.Services);
    }

    protected IRAuthentication Store => App.Services.GetRequiredService<IRAuthentication>();

    /// <summary>
    /// bUnit's navigation manager; its Uri shows where a page navigated.
    /// </summary>
    protected BunitNavigationManager Nav => Services.GetRequiredService<BunitNavigationManager>();

    protected Task StoreUser(string email, DateTimeOffset lastLogin) =>
        Store.StoreUserAsync(new() { Email = email, Username = email, LastLogin = lastLogin });

    protected static string PdfText(string path)
    {
        // Needs pdftotext on the path; -raw keeps text in content-stream order and - sends it to
        // standard output, which is read to the end before waiting so a full pipe can't stall the
        // process.
        using var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", $"-raw \"{path}\" -") { RedirectStandardOutput = true });
        var text = pdftotext.StandardOutput.ReadToEnd();
        pdftotext.WaitForExit();
        return text;
    }
}

/// <summary>
/// Stands in for the phone's share sheet (MAUI's own throws off the phone): keeps the shared file's path.
/// </summary>
public sealed class SharedFiles : IShare
{
    public readonly List<string> Paths = new();

    /// <summary>
    /// Installs itself through Share's non-public SetDefault, so Share.Default, as PDFService calls
    /// it, returns this instance from then on.
    /// </summary>
    public SharedFiles() =>
        typeof(Share).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { this });

    public Task RequestAsync(ShareTextRequest request) => throw new NotSupportedException();

    public Task RequestAsync(ShareFileRequest request)
    {
        Paths.Add(request.File.FullPath);
        return Task.CompletedTask;
    }

    public Task RequestAsync(ShareMultipleFilesRequest request) => throw new NotSupportedException();
}
