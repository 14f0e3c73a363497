/*
 * Tests login and registration against a live web API. WebApiFixture starts the API's built
 * assembly as a separate dotnet process on a free loopback port, sets Core.ApiEndpoint to it and
 * waits until it answers. AuthTests drives the Login and Register pages through bUnit, or
 * AuthService directly. It checks the user stored locally and where the page navigated.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using NorriDor.Pages;

namespace NorriDor.Tests;

/// <summary>
/// Starts the web API stand-in on a free loopback port and points the app at it.
/// </summary>
public sealed class WebApiFixture : IDisposable
{
    private readonly Process _api;

    public WebApiFixture()
    {
        // Binding port 0 lets the system pick a free port, which is read and then released for the
        // API to listen on.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        // From a base directory such as tests/NorriDor.Tests/bin/Debug/net10.0/ this yields Debug.
        // Five levels up leads to the repository root, so the API's assembly is looked for in the
        // WebApi project's bin/Debug/net10.0 folder and must be built in the same configuration.
        var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
        var dll = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/WebApi/bin", configuration, "net10.0/WebApi.dll"));
        _api = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls http://127.0.0.1:{port}") { RedirectStandardOutput = true });
        Core.ApiEndpoint = $"http://127.0.0.1:{port}/";

        using var client = new HttpClient();
        // Any HTTP answer, even 401 for this protected route, means the API is listening. A
        // refused connection throws AggregateException from Wait and is retried every 200 ms.
        // After 100 retries, about 20 seconds, the filter lets the exception end the fixture.
        for (var tries = 0; ; tries++)
        {
            try
            {
                client.GetAsync(Core.ApiEndpoint + "api/User/x").Wait();
                return;
            }
            catch (AggregateException) when (tries < 100)
            {
                Thread.Sleep(200);
            }
        }
    }

    /// <summary>
    /// Kills the API process and its child processes when the class's tests are done.
    /// </summary>
    public void Dispose() => _api.Kill(true);
}

/// <summary>
/// xUnit creates one WebApiFixture for the class, so every test here uses the same API and its
/// in-memory accounts.
/// </summary>
public class AuthTests : AppTest, IClassFixture<WebApiFixture>
{
    /// <summary>
    /// Meets ASP.NET Core Identity's default password rules: length, a digit, upper and lower case,
    /// and a symbol.
    /// </summary>
    private const string Password = "Secret#123";

    /// <summary>
    /// A fresh address per test, since accounts made by earlier tests stay in the shared API.
    /// </summary>
    private readonly string _email = Guid.NewGuid().ToString("N") + "@example.com";

    private async Task RegisterThroughTheApi()
    {
        using var client = new HttpClient();
        (await client.PostAsJsonAsync(Core.ApiEndpoint + "register", new { email = _email, password = Password })).EnsureSuccessStatusCode();
    }

    /// <summary>
    /// Types the email into #username and each password into the password inputs in page order, the
    /// password then the confirmation on Register, then clicks the primary button.
    /// </summary>
    private static async Task Fill(IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> page, string email, params string[] passwords)
    {
        await page.Find("#username").InputAsync(new() { Value = email });
        var fields = page.FindAll("input[type=password]");
        for (var i = 0; i < passwords.Length; i++)
            await fields[i].InputAsync(new() { Value = passwords[i] });
        await page.Find(".btn-primary").ClickAsync(new MouseEventArgs());
    }

    [Fact]
    public async Task RegisteringANewEmailLogsIn()
    {
        var page = Render<Register>();

        await Fill(page, _email, Password, Password);

        Assert.Equal(_email, (await Store.GetLastUser()).Email);
        Assert.Equal("http://localhost/Inspection/Home", Nav.Uri);
    }

    [Fact]
    public async Task ATakenEmailOrAWeakPasswordIsRefused()
    {
        await RegisterThroughTheApi();

        // The first pair reuses the registered email; the second has a new email but a password
        // with no upper case, digit or symbol.
        foreach (var (email, password) in new[] { (_email, Password), ("new" + _email, "secret") })
        {
            var page = Render<Register>();
            await Fill(page, email, password, password);
            Assert.Contains("An error has occurred, please try again later.", page.Markup);
        }
        Assert.Null(await Store.GetLastUser());
    }

    [Fact]
    public async Task RegisterTellsWhenThePasswordsDoNotMatchAndMakesNoAccount()
    {
        var page = Render<Register>();

        await Fill(page, _email, Password, Password + "!");

        Assert.Contains("Passwords do not match", page.Markup);
        Assert.Null(await Store.GetLastUser());
        // Logging in with the intended password fails, showing that no account reached the API.
        Assert.False(await App.Services.GetRequiredService<AuthService>().LoginAsync(_email, Password));
    }

    [Fact]
    public async Task RegisteringWithAUsernameMakesTheAccount()
    {
        var auth = App.Services.GetRequiredService<AuthService>();

        Assert.True(await auth.RegisterAsync("inspector", _email, Password));
        Assert.True(await auth.LoginAsync(_email, Password));
    }

    [Fact]
    public async Task LoggingInStoresTheUserAndOpensTheInspectionHome()
    {
        await RegisterThroughTheApi();
        var page = Render<Login>();

        await Fill(page, _email, Password);

        var user = await Store.GetLastUser();
        Assert.Equal(_email, user.Email);
        // LastLogin is set at login time, within a minute of now.
        Assert.True(DateTimeOffset.Now - user.LastLogin < TimeSpan.FromMinutes(1));
        Assert.Equal("http://localhost/Inspection/Home", Nav.Uri);
    }

    [Fact]
    public async Task AWrongPasswordOrEmptyFieldsAreRefused()
    {
        await RegisterThroughTheApi();

        var wrong = Render<Login>();
        await Fill(wrong, _email, Password + "x");
        var empty = Render<Login>();
        // Clicks without typing anything, so both fields are empty.
        await empty.Find(".btn-primary").ClickAsync(new MouseEventArgs());

        Assert.Contains("Invalid username or password.", wrong.Markup);
        Assert.Contains("Invalid username or password.", empty.Markup);
        Assert.Null(await Store.GetLastUser());
    }
}
