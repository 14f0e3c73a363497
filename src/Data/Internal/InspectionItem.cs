/*
 * Holds one checklist line as a Realm-persisted object, pairing an item label with a nullable
 * result, condition text, notes, applicability and an optional expiry date.
 */
using PropertyChanged;
using Realms;
using System;

namespace NorriDor.Data.Internal;

public class InspectionItem : RealmObject
{
  [PrimaryKey]
  [DoNotNotify]
  public string Id { get; set; } = Guid.NewGuid().ToString();
  [DoNotNotify]
  public string Item { get; set; }
  [DoNotNotify]
  public bool? Passed { get; set; }
  [DoNotNotify]
  public string Conditions { get; set; }
  [DoNotNotify]
  public string Notes { get; set; }
  [DoNotNotify]
  public bool IsApplicable { get; set; } = true;
  /// <summary>
  /// DateTime.Now converts implicitly here, so the default takes the device's local offset.
  /// </summary>
  [DoNotNotify]
  public DateTimeOffset? ExpirationDate { get; set; } = DateTime.Now;
  [DoNotNotify]
  public bool RequiresDatePicker { get; set; } = false;
}
