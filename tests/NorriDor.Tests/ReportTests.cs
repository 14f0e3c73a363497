/*
 * Produces one PDF report straight from the app's PDF service and checks its extracted text line
 * by line. The inspection is set up to cover a heading item, a failed item with notes and an
 * expiry date, an item marked not applicable and an item with no result, and the report is made
 * without the trial watermark.
 */
using Microsoft.Extensions.DependencyInjection;
using NorriDor.Data.Internal;
using NorriDor.Services.Internal;

namespace NorriDor.Tests;

public class ReportTests : AppTest
{
    [Fact]
    public async Task HoldsTheFieldsAndEachItemsResultWithoutAWatermarkOutsideTheTrial()
    {
        var inspection = new Inspection
        {
            Type = "Trailer", SiteName = "North Pit", OEMModel = "TX-200", OperatorName = "Ann Lee", RegistrationNo = "ABC 123",
            AreaOfUse = "C", NextServiceDate = new DateTimeOffset(2027, 3, 1, 0, 0, 0, TimeSpan.Zero), FuelLevel = "Half", OdometerHours = "1200"
        };
        // An item ending in "(Heading)" is printed as a line of its own, without the marker.
        inspection.InspectionItems.Add(new() { Item = "Braking system (Heading)" });
        // The trailing space in the item name does not show before the colon in the report, and
        // the expiry date is printed because the item requires a date picker.
        inspection.InspectionItems.Add(new() { Item = "Brakes: Service ", Passed = false, Notes = "Worn pads", RequiresDatePicker = true, ExpirationDate = new DateTimeOffset(2027, 1, 31, 0, 0, 0, TimeSpan.Zero) });
        // An item marked not applicable prints N/A even though Passed is true.
        inspection.InspectionItems.Add(new() { Item = "Rotate lamp", Passed = true, IsApplicable = false });
        inspection.InspectionItems.Add(new() { Item = "Elevated flag" });
        var pdf = App.Services.GetRequiredService<IPDFService>();

        // Passing false leaves the trial watermark off.
        var text = PdfText(await pdf.GenerateAndSavePDFAsync(inspection, Guid.NewGuid() + ".pdf", false));

        // Dates are printed day first, and the 25% score comes from one of the four items having
        // Passed set to true.
        foreach (var line in new[] { "Trailer Inspection", "Site/Mine Name: North Pit", "OEM Model: TX-200", "Name of Operator: Ann Lee", "Registration No: ABC 123",
                     "Area of use: C", "Next Service Date: 01/03/2027", "Fuel Level: Half", "Odometer / Hours: 1200", "Score: 25%",
                     "\nBraking system\n", "Brakes: Service: Fail", "Notes: Worn pads", "Expiry Date: 31/01/2027", "Rotate lamp: N/A", "Elevated flag: Not chosen" })
            Assert.Contains(line, text);
        Assert.DoesNotContain("(Heading)", text);
        Assert.DoesNotContain("TRIAL", text);
    }
}
