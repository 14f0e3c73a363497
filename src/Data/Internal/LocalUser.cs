/*
 * Stores a user's profile, password, token, PIN and last login time locally in Realm, keyed by a
 * generated GUID string.
 */
using System;

using PropertyChanged;
using Realms;

namespace NorriDor.Data.Internal;

public class LocalUser : RealmObject
{
  [PrimaryKey]
  [DoNotNotify]
  public string Id { get; set; } = Guid.NewGuid().ToString();
  [DoNotNotify]
  public string Username { get; set; }
  [DoNotNotify]
  public string Email { get; set; }
  [DoNotNotify]
  public string FirstName { get; set; }
  [DoNotNotify]
  public string LastName { get; set; }
  [DoNotNotify]
  public string Password { get; set; }
  [DoNotNotify]
  public string Token { get; set; }
  [DoNotNotify]
  public int Pin { get; set; }
  /// <summary>
  /// This is not nullable, so until it is assigned it holds DateTimeOffset's default value.
  /// </summary>
  [DoNotNotify]
  public DateTimeOffset LastLogin { get; set; }
}
