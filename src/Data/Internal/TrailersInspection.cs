/*
 * Records a 31-item trailer checklist as boolean flags, covering coupling, lighting, brakes,
 * paperwork and weight class.
 */
namespace NorriDor.Data.Internal
{
  public class TrailersInspection
  {
    public bool TyresRimsNutsStudsAndTread { get; set; }
    public bool WheelNutIndicatorsIfApplicable { get; set; }
    public bool ChockBlocksIfApplicable { get; set; }
    /// <summary>
    /// Combined names mean one flag answers for every part listed, such as the A-frame, U-bolts and
    /// assembly bolts together.
    /// </summary>
    public bool AFrameUBoltsAssemblyBoltsEtc { get; set; }
    public bool JockeyWheelWinchStandInstalled { get; set; }
    public bool HitchPointSafetyCatch { get; set; }
    public bool SecondaryConnectingDeviceChainOrCable { get; set; }
    public bool BrakeLightsAndTailLights { get; set; }
    public bool IndicatorLights { get; set; }
    public bool RotateLampIfApplicable { get; set; }
    public bool ElevatedFlagIfApplicable { get; set; }
    public bool ReflectorsTapeFrontSidesAndRear { get; set; }
    public bool RedAndYellowChevronBackboard { get; set; }
    public bool AntiCollisionDeviceCASIfApplicable { get; set; }
    public bool BrakesService { get; set; }
    public bool BrakesOverrunInertia { get; set; }
    public bool BrakeCouplingsHydraulicPneumaticEtc { get; set; }
    public bool ProofOfLicencePaperDiscIfApplicable { get; set; }
    public bool RoadworthyCertificateIfApplicable { get; set; }
    public bool PreShiftInspectionBook { get; set; }
    public bool LockOutSystemForMachineMountedOnTrailer { get; set; }
    /// <summary>
    /// These read as rules rather than checks, yet they are stored as plain flags and nothing in
    /// this class applies them.
    /// </summary>
    public bool TrailersWithoutLightsMustBeEscorted { get; set; }
    /// <summary>
    /// The weight band flags are independent, so nothing stops several bands, or none, from being
    /// true at once.
    /// </summary>
    public bool TrailersBelow750KgNoBrakesRequired { get; set; }
    public bool Above3TonAndBelow11Ton { get; set; }
    public bool Above750KgAndBelow2Ton { get; set; }
    public bool Above11Ton { get; set; }
    public bool SignsRelatedToPurposeIfNeeded { get; set; }
    public bool InspectionCertificateEgCompressorsEtc { get; set; }
    public bool SpillagesOrLeaksOilFuelEtc { get; set; }
    public bool FireExtinguisherIfApplicable { get; set; }
    /// <summary>
    /// GVM is a bool, so it holds a yes/no answer rather than a mass.
    /// </summary>
    public bool GVM { get; set; }
  }
}
