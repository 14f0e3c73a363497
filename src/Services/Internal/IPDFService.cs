using NorriDor.Data.Internal;

namespace NorriDor.Services.Internal;

/// <summary>
/// An inspection's PDF report: made and saved as a file, then shared.
/// </summary>
public interface IPDFService
{
    Task<string> GenerateAndSavePDFAsync(Inspection inspection, string fileName, bool isTrial);

    Task SharePdfAsync(string path);
}
