/*
 * Records a 13-item checklist for rollers and compactors as boolean flags, mostly fluid levels,
 * leaks and control checks.
 */
namespace NorriDor.Data.Internal
{
  public class RollersCompactorsInspection
  {
    public bool FootPlateOrRollerWear { get; set; }
    public bool ControlHandlesThrottleFunctionality { get; set; }
    public bool StarterRopeMechanismHandle { get; set; }
    public bool MachineAccessControlled { get; set; }
    public bool BoltsSecurity { get; set; }
    public bool AirFilterCleanliness { get; set; }
    public bool FuelTankCap { get; set; }
    public bool OilOrFuelLeakages { get; set; }
    public bool WaterLeakages { get; set; }
    /// <summary>
    /// Like every flag here it starts false, so a fresh instance reads as all checks unmet.
    /// </summary>
    public bool DeadManControlEmergencyStop { get; set; }
    public bool FuelLevel { get; set; }
    public bool HydraulicOilLevel { get; set; }
    public bool EngineOilLevel { get; set; }
  }
}
