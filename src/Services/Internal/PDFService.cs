/*
 * Builds an inspection's PDF report and shares it. GenerateAndSavePDFAsync writes a header of the
 * inspection's fields, a score and one line per checklist item through its local Write. Write
 * wraps each text with Wrap and opens a new A4 page, watermarked when isTrial is set, whenever the
 * next line would pass the bottom margin. The method returns the file's path, which SharePdfAsync
 * then hands to MAUI's share sheet.
 */
using NorriDor.Data.Internal;
using SkiaSharp;

namespace NorriDor.Services.Internal;

/// <summary>
/// Draws the inspection's report on A4 pages with SkiaSharp's PDF document, saves it in the app's
/// cache folder and hands it to the phone's share sheet.
/// </summary>
public class PDFService : IPDFService
{
    /// <summary>
    /// Sizes in PDF points: 595 by 842 is an A4 page, so text runs 515 points wide between the
    /// margins, or 500 when indented.
    /// </summary>
    private const float PageWidth = 595, PageHeight = 842, Margin = 40, LineHeight = 16, Indent = 15;

    public Task<string> GenerateAndSavePDFAsync(Inspection inspection, string fileName, bool isTrial)
    {
        // The file goes in the temporary folder under the given name; File.Create truncates any
        // file already there with that name.
        var path = Path.Combine(Path.GetTempPath(), fileName);
        using var stream = File.Create(path);
        using var document = SKDocument.CreatePdf(stream);
        using var font = new SKFont(SKTypeface.Default, 11);
        using var bold = new SKFont(SKTypeface.Default, 12) { Embolden = true };
        using var paint = new SKPaint { Color = SKColors.Black, IsAntialias = true };
        SKCanvas canvas = null;
        // Starting y at the page height makes the first Write open the first page, since 842 + 16
        // passes the 802 limit.
        var y = PageHeight;

        // Writes the text wrapped to the page width, starting a new page where the last one is full.
        void Write(string text, SKFont textFont, float indent = 0)
        {
            // A null text prints as one empty line, as does an empty string, which is how headings
            // get a blank line above them.
            foreach (var line in Wrap(text ?? "", textFont, PageWidth - 2 * Margin - indent))
            {
                // y is the baseline of the last line drawn; a new line fits while its baseline
                // stays at or above 802, the page height less the bottom margin.
                if (y + LineHeight > PageHeight - Margin)
                {
                    // Every page but the first must be ended before the next one begins.
                    if (canvas != null)
                        document.EndPage();
                    canvas = document.BeginPage(PageWidth, PageHeight);
                    // The watermark is drawn before the page's text, so the text lies over it.
                    if (isTrial)
                        DrawWatermark(canvas);
                    // After a new page the first baseline is 56, one line height below the top
                    // margin.
                    y = Margin;
                }
                y += LineHeight;
                canvas.DrawText(line, Margin + indent, y, SKTextAlign.Left, textFont, paint);
            }
        }

        Write($"{inspection.Type} Inspection", bold);
        Write($"Inspection Date: {inspection.InspectionDate:dd/MM/yyyy hh:mm tt}", font);
        Write($"Site/Mine Name: {inspection.SiteName}", font);
        Write($"OEM Model: {inspection.OEMModel}", font);
        Write($"Name of Operator: {inspection.OperatorName}", font);
        Write($"Emp. / ID No: {inspection.EmpIdNo}", font);
        Write($"Equipment Detail: {inspection.EquipmentDetail}", font);
        Write($"Registration No: {inspection.RegistrationNo}", font);
        Write($"Company Name: {inspection.CompanyName}", font);
        Write($"Contact No: {inspection.ContactNo}", font);
        Write($"Identification Signage / Fleet No: {inspection.IdentificationSignage}", font);
        Write($"Area of use: {inspection.AreaOfUse}", font);
        Write($"Next Service Date: {inspection.NextServiceDate:dd/MM/yyyy}", font);
        Write($"Fuel Level: {inspection.FuelLevel}", font);
        Write($"Odometer / Hours: {inspection.OdometerHours}", font);

        // The score as the inspection home shows it.
        var items = inspection.InspectionItems;
        // Decimal division keeps the fraction that integer division would drop, and Math.Round on
        // decimal rounds halves to even: 3 of 4 passed gives 75, and 1 of 8 gives 12.5, then 12.
        // An unanswered item counts as not passed, every item, headings and N/A ones included,
        // counts in the denominator, and no items gives 0.
        var score = items.Count == 0 ? 0 : (int)Math.Round((decimal)items.Count(x => x.Passed.GetValueOrDefault()) / items.Count * 100, 0);
        Write($"Score: {score}%", bold);

        foreach (var item in items)
        {
            // Items whose text holds the heading marker print as a bold heading after a blank
            // line, with no result.
            if (item.Item.Contains("(Heading)"))
            {
                Write("", font);
                Write(item.Item.Replace("(Heading)", "").Trim(), bold);
                continue;
            }

            // N/A wins over any pass or fail set on the item; an applicable item with no answer
            // prints as Not chosen.
            var result = !item.IsApplicable ? "N/A" : item.Passed == true ? "Pass" : item.Passed == false ? "Fail" : "Not chosen";
            Write($"{item.Item.Replace("(DatePicker)", "").Trim()}: {result}", font);
            if (!string.IsNullOrWhiteSpace(item.Notes))
                Write($"Notes: {item.Notes}", font, Indent);
            if (item.RequiresDatePicker)
                Write($"Expiry Date: {item.ExpirationDate:dd/MM/yyyy}", font, Indent);
        }

        // The header lines always open a page, so canvas is set here; closing the document
        // finishes the PDF before the using declarations dispose the stream on return.
        document.EndPage();
        document.Close();
        return Task.FromResult(path);
    }

    public Task SharePdfAsync(string path) =>
        Share.Default.RequestAsync(new ShareFileRequest { Title = "Inspection Report", File = new ShareFile(path) });

    /// <summary>
    /// Draws faint red text, alpha 60 of 255, across the page centre at 45 degrees; Save and
    /// Restore keep the rotation off the report text drawn after it.
    /// </summary>
    private static void DrawWatermark(SKCanvas canvas)
    {
        using var font = new SKFont(SKTypeface.Default, 64) { Embolden = true };
        using var paint = new SKPaint { Color = new SKColor(200, 0, 0, 60), IsAntialias = true };
        canvas.Save();
        canvas.RotateDegrees(-45, PageWidth / 2, PageHeight / 2);
        canvas.DrawText("TRIAL VERSION", PageWidth / 2, PageHeight / 2, SKTextAlign.Center, font, paint);
        canvas.Restore();
    }

    /// <summary>
    /// Greedy word wrap: splits on newlines, dropping a carriage return before each, then adds
    /// words to the line while its measured width fits. A word wider than the whole width still
    /// gets a line to itself, unbroken, since a line is only ended once it already holds a word.
    /// </summary>
    private static IEnumerable<string> Wrap(string text, SKFont font, float width)
    {
        foreach (var paragraph in text.Split('\n'))
        {
            var line = "";
            foreach (var word in paragraph.TrimEnd('\r').Split(' '))
            {
                var longer = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && font.MeasureText(longer) > width)
                {
                    yield return line;
                    line = word;
                }
                else
                {
                    line = longer;
                }
            }
            // Each paragraph yields at least one line, which is empty if the paragraph is.
            yield return line;
        }
    }
}
