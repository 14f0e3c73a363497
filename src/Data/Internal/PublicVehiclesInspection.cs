/*
 * Records a 34-item checklist for public vehicles as boolean flags, adding road-use items such as
 * airbags, roadworthy certificate and rollover protection.
 */
namespace NorriDor.Data.Internal
{
  public class PublicVehiclesInspection
  {
    public bool TyresRimsNutsStudsThread { get; set; }
    public bool WheelNutIndicatorsIfApplicable { get; set; }
    public bool BrakesService { get; set; }
    public bool BrakesPark { get; set; }
    public bool OrangeRotaryLight { get; set; }
    public bool HeadLights { get; set; }
    public bool TailLights { get; set; }
    public bool BrakeLights { get; set; }
    public bool Indicators { get; set; }
    public bool ReverseLightOrReverseHooter { get; set; }
    public bool MirrorsOrReverseCamera { get; set; }
    public bool WindscreenWindowsWipers { get; set; }
    public bool SeatsAndSafetyBelts { get; set; }
    /// <summary>
    /// No other checklist class here has an Airbags flag.
    /// </summary>
    public bool Airbags { get; set; }
    public bool AirConditionedCabinIfApplicable { get; set; }
    public bool RollOverProtectionADTApproved { get; set; }
    public bool AntiCollisionDeviceCAS { get; set; }
    public bool ControlsPedalsSpeedometerEtc { get; set; }
    public bool SpillagesOrLeaksOilFuelEtc { get; set; }
    public bool RoadworthyCertificateIfApplicable { get; set; }
    public bool ProofOfLicencePaperDisc { get; set; }
    public bool ReflectiveTaping { get; set; }
    public bool ElevatedFlag { get; set; }
    public bool RedTrianglesX3 { get; set; }
    public bool HornOrSiren { get; set; }
    public bool FireExtinguisherIfApplicable { get; set; }
    public bool ChockBlocks { get; set; }
    public bool OdometerOrHoursReading { get; set; }
    public bool ServiceRecord { get; set; }
    /// <summary>
    /// IfApplicable in a name adds no behaviour; false still stands for both not applicable and not
    /// passed.
    /// </summary>
    public bool PreShiftInspectionBookIfApplicable { get; set; }
    public bool MedicalKitIfApplicable { get; set; }
    public bool TwoWayRadio { get; set; }
    /// <summary>
    /// TowingBracket also appears in the mining checklist under the same name, so the two can be
    /// matched directly.
    /// </summary>
    public bool TowingBracket { get; set; }
    /// <summary>
    /// Despite the Kg in its name this is a bool, so it holds a yes/no answer, not a mass value.
    /// </summary>
    public bool GVMKg { get; set; }
  }
}
