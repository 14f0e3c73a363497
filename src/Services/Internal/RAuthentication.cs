using NorriDor.Data.Internal;
using Realms;

namespace NorriDor.Services.Internal;

/// <summary>
/// The local store on Realm's default configuration.
/// </summary>
public class RAuthentication : IRAuthentication
{
    /// <summary>
    /// One record per email: a user who logs in again replaces the record stored under that email.
    /// </summary>
    public Task StoreUserAsync(LocalUser user)
    {
        var realm = Realm.GetInstance();
        var stored = realm.All<LocalUser>().FirstOrDefault(u => u.Email == user.Email);
        if (stored != null)
            user.Id = stored.Id;
        realm.Write(() => realm.Add(user, update: true));
        return Task.CompletedTask;
    }

    public Task<LocalUser> GetUser(string email) =>
        Task.FromResult(Realm.GetInstance().All<LocalUser>().FirstOrDefault(u => u.Email == email));

    public Task<LocalUser> GetLastUser() =>
        Task.FromResult(Realm.GetInstance().All<LocalUser>().OrderByDescending(u => u.LastLogin).FirstOrDefault());

    public async Task StoreToken(string token, bool isTrial)
    {
        var appToken = new AppToken { Token = token, IsTrial = isTrial, ExpiryDate = await Core.ExtractExpiryDate(token) };
        var realm = Realm.GetInstance();
        realm.Write(() => realm.Add(appToken));
    }

    /// <summary>
    /// The most recently stored token, or null before any.
    /// </summary>
    public Task<AppToken> FetchToken() =>
        Task.FromResult(Realm.GetInstance().All<AppToken>().AsEnumerable().LastOrDefault());

    public Task SaveInspection(Inspection inspection, List<InspectionItem> items)
    {
        var realm = Realm.GetInstance();
        realm.Write(() =>
        {
            foreach (var item in items)
                inspection.InspectionItems.Add(item);
            realm.Add(inspection);
        });
        return Task.CompletedTask;
    }

    public Task<List<Inspection>> FetchAllInspectionsAndItems() =>
        Task.FromResult(Realm.GetInstance().All<Inspection>().ToList());
}
