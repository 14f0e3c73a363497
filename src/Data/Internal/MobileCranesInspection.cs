/*
 * Records a 34-item mobile crane checklist as independent boolean flags, covering the vehicle
 * itself and, in the LMI-prefixed fields, test certificates, hooks and load indicators.
 */
namespace NorriDor.Data.Internal
{
  public class MobileCranesInspection
  {
    /// <summary>
    /// Several names fold multiple items into one flag, so a true here covers tyres, rims, studs,
    /// thread and indicators together.
    /// </summary>
    public bool TyresRimsStudsThreadIndicators { get; set; }
    public bool BrakesService { get; set; }
    public bool OrangeRotaryLight { get; set; }
    /// <summary>
    /// Shared checks are spelled differently across the checklist classes (BrakesPark here,
    /// BrakesParkAndEmergency for mining), so any mapping between them must match names per class.
    /// </summary>
    public bool BrakesPark { get; set; }
    public bool HeadLights { get; set; }
    public bool TailLights { get; set; }
    public bool BrakeLights { get; set; }
    public bool Indicators { get; set; }
    public bool ReverseLightOrReverseHooter { get; set; }
    public bool MirrorsOrReverseCamera { get; set; }
    public bool WindscreenWindowsWipers { get; set; }
    public bool SeatsAndSafetyBelts { get; set; }
    public bool AirConditionedCabin { get; set; }
    public bool FallingObjectProtectionStructure { get; set; }
    public bool AntiCollisionDeviceCAS { get; set; }
    public bool ControlsPedalsSpeedometerEtc { get; set; }
    public bool SpillagesOrLeaksOilFuelEtc { get; set; }
    public bool ProofOfLicencePaperDisc { get; set; }
    public bool ReflectiveTaping { get; set; }
    public bool RedTrianglesX3 { get; set; }
    public bool HornOrSiren { get; set; }
    public bool FireExtinguisher { get; set; }
    public bool ChockBlocks { get; set; }
    public bool OdometerOrHoursReading { get; set; }
    public bool ServiceRecord { get; set; }
    public bool PreShiftInspectionBook { get; set; }
    public bool MedicalKit { get; set; }
    public bool TwoWayRadio { get; set; }
    /// <summary>
    /// All flags default to false, so an LMI certificate that was never checked reads the same as
    /// one that failed.
    /// </summary>
    public bool LMILoadTestCertificate { get; set; }
    public bool LMIRopeTestCertificate { get; set; }
    public bool LMILoadCapacityIndicatorLights { get; set; }
    public bool LMIMaximumLoadIndicationSign { get; set; }
    public bool LMIMainHookAndAuxiliaryHook { get; set; }
    public bool LMICarrierAndSuperstructure { get; set; }
  }
}
