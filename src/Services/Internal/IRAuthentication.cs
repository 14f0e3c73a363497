using NorriDor.Data.Internal;

namespace NorriDor.Services.Internal;

/// <summary>
/// The app's local store: users, app tokens, and inspections with their checklist items.
/// </summary>
public interface IRAuthentication
{
    Task StoreUserAsync(LocalUser user);

    Task<LocalUser> GetUser(string email);

    Task<LocalUser> GetLastUser();

    Task StoreToken(string token, bool isTrial);

    Task<AppToken> FetchToken();

    Task SaveInspection(Inspection inspection, List<InspectionItem> items);

    Task<List<Inspection>> FetchAllInspectionsAndItems();
}
