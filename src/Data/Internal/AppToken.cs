using System;

using PropertyChanged;
using Realms;

namespace NorriDor.Data.Internal;

/// <summary>
/// Realm-stored app token: the base64 token text, whether it is the trial token, and its expiry.
/// </summary>
public class AppToken : RealmObject
{
  [PrimaryKey]
  [DoNotNotify]
  public string Id { get; set; } = Guid.NewGuid().ToString();
  [DoNotNotify]
  public string Token { get; set; }
  [DoNotNotify]
  public bool IsTrial { get; set; }
  [DoNotNotify]
  public DateTimeOffset ExpiryDate { get; set; }
}
