/*
 * Records a 39-item mining equipment checklist as plain boolean flags, one per check, with no key,
 * timestamp or Realm base class, unlike the Realm-backed InspectionItem.
 */
namespace NorriDor.Data.Internal
{
  /// <summary>
  /// Every flag starts false on construction, so an untouched check and a failed one look the same.
  /// </summary>
  public class MiningEquipmentInspection
  {
    public bool TyresRimsNutsStudsThread { get; set; }
    /// <summary>
    /// IfApplicable is only part of the name; a single bool cannot mark an item as not applicable
    /// the way InspectionItem.IsApplicable does.
    /// </summary>
    public bool WheelNutIndicatorsIfApplicable { get; set; }
    public bool BrakesService { get; set; }
    public bool BrakesParkAndEmergency { get; set; }
    public bool OrangeRotaryLightIfApplicable { get; set; }
    public bool HeadLights { get; set; }
    public bool TailAndBrakeLights { get; set; }
    public bool Indicators { get; set; }
    public bool ReverseLightAndReverseHooter { get; set; }
    public bool MirrorsAndCameraAssistance { get; set; }
    public bool WindscreenWindowsWipers { get; set; }
    public bool SeatsAndSafetyBelts { get; set; }
    public bool AirConditionedCabin { get; set; }
    public bool HornOrSiren { get; set; }
    public bool FallingObjectProtectionStructure { get; set; }
    public bool AntiCollisionDeviceCAS { get; set; }
    public bool ControlsPedalsSpeedometerEtc { get; set; }
    public bool SpillagesOrLeaks { get; set; }
    public bool ProofOfLicenceIfApplicable { get; set; }
    public bool ReflectiveTapingMarkerLights { get; set; }
    public bool ElevatedFlagIfApplicable { get; set; }
    public bool RedTrianglesX3IfApplicable { get; set; }
    /// <summary>
    /// Each flag is independent; setting one never changes another, and nothing in the class totals
    /// or validates the set.
    /// </summary>
    public bool FireExtinguisher9kg { get; set; }
    public bool FireAutomaticSuppressionSystem { get; set; }
    public bool ChockBlocks { get; set; }
    public bool OdometerOrHours { get; set; }
    public bool ServiceRecord { get; set; }
    public bool PreShiftInspectionBook { get; set; }
    public bool MedicalKit { get; set; }
    public bool TwoWayRadio { get; set; }
    public bool FatigueMonitorSystem { get; set; }
    public bool KeyControlDispatchUnit { get; set; }
    public bool LockOutMechanism { get; set; }
    public bool MechanicalFrontBumpers { get; set; }
    public bool GuardingOnMovingParts { get; set; }
    public bool AccessPointsWalkwaysHandrailsEtc { get; set; }
    public bool EmergencyEgress { get; set; }
    public bool LimitSwitchForTippedBowl { get; set; }
    public bool TowingBracket { get; set; }
  }
}
