/*
 * Checks the local Realm-backed store that the page tests use: one user is kept per email, the
 * most recent login can be looked up, and the newest stored token is the one returned. It then
 * opens a second RAuthentication to show that tokens and inspections are read back from the
 * database file and not from in-memory state.
 */
using NorriDor.Data.Internal;
using NorriDor.Services.Internal;
using Realms;

namespace NorriDor.Tests;

public class StoreTests : AppTest
{
    [Fact]
    public async Task KeepsOneUserPerEmailAndTheLatestLogin()
    {
        await StoreUser("ann@example.com", DateTimeOffset.Now.AddDays(-2));
        await StoreUser("bob@example.com", DateTimeOffset.Now.AddDays(-1));
        // Storing the same email again replaces Ann's record instead of adding one, and the newer
        // login makes her the last user.
        await Store.StoreUserAsync(new() { Email = "ann@example.com", FirstName = "Ann", LastLogin = DateTimeOffset.Now });

        Assert.Equal(2, Realm.GetInstance().All<LocalUser>().Count());
        Assert.Equal("Ann", (await Store.GetUser("ann@example.com")).FirstName);
        Assert.Equal("ann@example.com", (await Store.GetLastUser()).Email);
        // An email that was never stored gives null.
        Assert.Null(await Store.GetUser("eve@example.com"));
    }

    [Fact]
    public async Task FetchTokenGivesTheNewestAndEverythingIsKeptInTheFile()
    {
        // Before any token is stored, FetchToken gives null.
        Assert.Null(await Store.FetchToken());
        var trial = await Core.CreateToken(DateTimeOffset.Now.AddDays(14), "ann@example.com");
        var expired = await Core.CreateToken(DateTimeOffset.Now.AddDays(-1), "ann@example.com");
        await Store.StoreToken(trial, true);
        // The token stored last is the one returned, even though it has expired and is not a
        // trial.
        await Store.StoreToken(expired, false);
        await Store.SaveInspection(new Inspection { Type = "Generator" }, new() { new() { Item = "Cables", Passed = true } });

        // A fresh instance can only see the saved data if it reads it from the database file.
        var reopened = new RAuthentication();

        var token = await reopened.FetchToken();
        Assert.Equal((expired, false), (token.Token, token.IsTrial));
        Assert.Equal(await Core.ExtractExpiryDate(expired), token.ExpiryDate);
        var inspection = Assert.Single(await reopened.FetchAllInspectionsAndItems());
        Assert.Equal("Cables", Assert.Single(inspection.InspectionItems).Item);
        Assert.True(File.Exists(RealmConfiguration.DefaultConfiguration.DatabasePath));
    }
}
