/*
 * Drives the app's Blazor pages through bUnit on top of AppTest, which supplies rendering, the
 * navigation manager, the store, token helpers and stored-user setup. Each test puts data in the
 * store or the URL, renders a page, acts on its markup through CSS selectors and then checks the
 * markup, the saved records or the final URL. State carries across renders within one test, so a
 * first render can create a token that a later render or another page then reads.
 */
using Bunit;
using NorriDor.Components;
using NorriDor.Components.Layout;
using NorriDor.Components.Pages;
using NorriDor.Components.Pages.Inspection;
using NorriDor.Data.Internal;

namespace NorriDor.Tests;

public class HomeTests : AppTest
{
    [Fact]
    public void WithoutAStoredUserGoesToLogin()
    {
        // No user has been stored, so Home has nothing to route on and sends the browser to the
        // login page.
        Render<Home>();

        Assert.Equal("http://localhost/login", Nav.Uri);
    }

    [Fact]
    public async Task AUserWhoLoggedInRecentlyGoesToTheInspectionHome()
    {
        // A login 29 days old still counts as recent enough to skip the login page.
        await StoreUser("ann@example.com", DateTimeOffset.Now.AddDays(-29));

        Render<Home>();

        Assert.Equal("http://localhost/Inspection/Home", Nav.Uri);
    }
}

public class InspectionPageTests : AppTest
{
    [Fact]
    public async Task SavesAFilledTrailerInspectionWithItsItems()
    {
        // The page reads the inspection type from the query string, so the URI has to be set
        // before rendering.
        Nav.NavigateTo("/Inspection?type=Trailer");
        var page = Render<InspectionPage>();
        // Filling all eight text inputs is not enough on its own; the completeness warning below
        // stays until an area of use and item results are also set.
        foreach (var id in new[] { "oemModel", "operatorName", "employeeId", "equipmentDetail", "registrationNo", "companyName", "contactNo", "identificationSignage" })
            page.Find("#" + id).Input(id + " value");
        Assert.Contains("Please complete all fields before saving.", page.Markup);

        // Every test here picks an area of use before it touches or counts checklist cards.
        page.Find("#areaOfUse").Change("A");
        page.FindAll(".btn-pass")[0].Click();
        // The first item passes and the second fails; the second textarea is asserted further down
        // to be that failed item's notes.
        page.FindAll(".btn-fail")[1].Click();
        page.FindAll("textarea")[1].Change("Cracked rim");
        Assert.DoesNotContain("Please complete all fields before saving.", page.Markup);
        page.Find(".inspection-save-btn").Click();

        // The click saves exactly one record, which is read back together with its items.
        var saved = Assert.Single(await Store.FetchAllInspectionsAndItems());
        Assert.Equal("Trailer", saved.Type);
        Assert.Equal("companyName value", saved.CompanyName);
        // Every Trailer checklist entry is saved, including the ones that were never clicked.
        Assert.Equal(InspectionDictionaries.Trailers.Count, saved.InspectionItems.Count);
        Assert.True(saved.InspectionItems[0].Passed);
        Assert.False(saved.InspectionItems[1].Passed);
        Assert.Equal("Cracked rim", saved.InspectionItems[1].Notes);
        // After a successful save the page returns to the inspection home.
        Assert.Equal("http://localhost/Inspection/Home", Nav.Uri);
    }

    [Fact]
    public void AnUnknownTypeGivesNoChecklist()
    {
        // "Bus" matches no checklist, so even after an area of use is chosen no item cards appear.
        Nav.NavigateTo("/Inspection?type=Bus");
        var page = Render<InspectionPage>();

        page.Find("#areaOfUse").Change("A");

        Assert.Empty(page.FindAll(".inspection-item-card"));
    }
}

public class InspectionHomeTests : AppTest
{
    [Fact]
    public async Task TheFirstVisitMakesATrialTokenAndShowsTheInspectionsWithTheirScores()
    {
        await StoreUser("ann@example.com", DateTimeOffset.Now);
        var inspection = new Inspection { Type = "Generator", CompanyName = "Acme Mining" };
        // One pass and one fail give the 50% score asserted below.
        await Store.SaveInspection(inspection, new() { new() { Item = "Cables", Passed = true }, new() { Item = "Guards", Passed = false } });

        // The first render finds no token and stores a trial token for the user.
        var home = Render<InspectionHome>();

        var token = await Store.FetchToken();
        Assert.True(token.IsTrial);
        Assert.Equal(13, await Core.ExtractDays(token.Token));
        // The second stat heading shows the same day count that the token holds.
        Assert.Equal("13", home.FindAll(".stat h1")[1].TextContent);
        Assert.Contains("Acme Mining", home.Find(".inspection-done-card").TextContent);
        Assert.Contains("50%", home.Find(".inspection-done-card-score").TextContent);
        // No modal appears on the first visit, but the second render below shows the "Got it"
        // modal.
        Assert.Empty(home.FindAll(".custom-modal"));

        Assert.Contains("Got it", Render<InspectionHome>().Find(".custom-modal").TextContent);
    }

    [Fact]
    public async Task AnExpiredTokenGoesToSettingsForANewOne()
    {
        await StoreUser("ann@example.com", DateTimeOffset.Now);
        // The stored trial token expired a day ago, so the home page sends the user to Settings
        // and asks for a new token.
        await Store.StoreToken(await Core.CreateToken(DateTimeOffset.Now.AddDays(-1), "ann@example.com"), true);

        Render<InspectionHome>();

        Assert.Equal("http://localhost/Settings?newToken=yes", Nav.Uri);
    }

    [Fact]
    public async Task TappingAnInspectionSharesItsReportWithTheTrialWatermark()
    {
        // Records the path of each file handed out for sharing; the test expects exactly one.
        var share = new SharedFiles();
        await StoreUser("ann@example.com", DateTimeOffset.Now);
        // Every Mining Equipment entry passes, which gives the 100% score.
        var items = InspectionDictionaries.MiningEquipment.Keys.Select(key => new InspectionItem { Item = key, Passed = true }).ToList();
        await Store.SaveInspection(new Inspection { Type = "Mining Equipment", CompanyName = "Acme Mining", EmpIdNo = "E-17" }, items);
        var home = Render<InspectionHome>();

        home.Find(".inspection-done-card").Click();

        var text = PdfText(Assert.Single(share.Paths));
        Assert.Contains("Mining Equipment Inspection", text);
        Assert.Contains("Company Name: Acme Mining", text);
        Assert.Contains("Emp. / ID No: E-17", text);
        Assert.Contains("Score: 100%", text);
        Assert.Contains("Lubrication system (grease): Pass", text);
        // PdfText marks page breaks with form feeds, so more than one form feed means the report
        // runs past its first page.
        Assert.True(text.Count(c => c == '\f') > 1, "the checklist runs onto a second page");
        // The extracted watermark text can come with whitespace between its letters, so all
        // whitespace is removed before matching.
        Assert.Contains("TRIALVERSION", string.Concat(text.Where(c => !char.IsWhiteSpace(c))));
    }
}

public class SettingsTests : AppTest
{
    [Fact]
    public async Task ShowsTheDaysLeftOnTheFreeTrial()
    {
        await StoreUser("ann@example.com", DateTimeOffset.Now);
        // Rendering the home page first creates the trial token that Settings reports on.
        Render<InspectionHome>();

        var settings = Render<Settings>();

        Assert.Contains("ann@example.com", settings.Markup);
        Assert.Contains("You have <strong>13</strong> days remaining <br> on your free trial", settings.Markup);
    }

    [Fact]
    public async Task AnEmptyOrExpiredTokenIsInvalid()
    {
        await StoreUser("ann@example.com", DateTimeOffset.Now);
        Render<InspectionHome>();
        var settings = Render<Settings>();
        settings.Find("button").Click();

        // Submitting the modal with its input left empty is rejected.
        settings.Find(".custom-modal button").Click();
        Assert.Contains("This is an invalid token", settings.Markup);

        // A token that expired yesterday is rejected as well, and the trial token stays in place
        // with its days unchanged.
        settings.Find(".custom-modal input").Change(await Core.CreateToken(DateTimeOffset.Now.AddDays(-1), "ann@example.com"));
        settings.Find(".custom-modal button").Click();
        Assert.Contains("This is an invalid token", settings.Markup);
        Assert.Contains("You have <strong>13</strong> days remaining", settings.Markup);
        Assert.True((await Store.FetchToken()).IsTrial);
    }

    [Fact]
    public async Task ANewTokenIsForcedWithoutCancel()
    {
        await StoreUser("ann@example.com", DateTimeOffset.Now);
        Render<InspectionHome>();
        // The newToken=yes query forces the token modal open, and it has no Cancel option.
        Nav.NavigateTo("/Settings?newToken=yes");

        var settings = Render<Settings>();

        Assert.Contains("Enter your new Token", settings.Find(".custom-modal").TextContent);
        Assert.DoesNotContain("Cancel", settings.Markup);
    }
}

public class NavigationTests : AppTest
{
    [Fact]
    public void TheNavReachesHomeEachInspectionTypeAndSettings()
    {
        var links = Render<MainLayout>().FindAll(".mobile-nav a").Select(a => a.GetAttribute("href")).ToList();

        // The first link goes to the inspection home and the last to Settings; the twelve links
        // between them each open an inspection type.
        Assert.Equal(14, links.Count);
        Assert.Equal("/Inspection/Home", links[0]);
        Assert.Equal("/Settings", links[^1]);
        foreach (var link in links.Skip(1).SkipLast(1))
        {
            Nav.NavigateTo(link);
            // Each type link has to produce a checklist with at least one card.
            var page = Render<InspectionPage>();
            page.Find("#areaOfUse").Change("A");
            Assert.NotEmpty(page.FindAll(".inspection-item-card"));
        }
    }

    [Fact]
    public void LoginAndItsRegisterButtonsPageHaveNoNav()
    {
        // Routes starts on the login page because no user is stored, and neither the login nor the
        // register page shows the mobile nav.
        var app = Render<Routes>();

        Assert.Equal("http://localhost/login", Nav.Uri);
        Assert.Empty(app.FindAll(".mobile-nav"));

        app.Find(".btn-secondary").Click();

        Assert.Equal("http://localhost/Register", Nav.Uri);
        Assert.Contains("Confirm Password", app.Markup);
        Assert.Empty(app.FindAll(".mobile-nav"));
    }
}
