// Stand-in for the host program's house model library (not available here): the domestic hot
// water of a house (primary and secondary systems).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents
{
    /// <summary>
    /// The domestic hot water component: a primary system, an optional secondary system (null when
    /// there is none) and, in a multi-unit building, the counts of its systems.
    /// </summary>
    public class HotWater : BaseComponent
    {
        public HotWaterComponent Primary { get; set; } = new HotWaterComponent();

        public HotWaterComponent Secondary { get; set; }

        /// <summary>Drain water heat recovery units of a multi-unit building; null otherwise.</summary>
        public NumberOfDwhrSystems NumberOfDwhrSystems { get; set; }

        /// <summary>Hot water systems of a multi-unit building, by kind; null otherwise.</summary>
        public NumberOfHotWaterSystems NumberOfHotWaterSystems { get; set; }

        /// <summary>
        /// Gives the primary system this fraction (0 to 1) of the hot water load and the secondary
        /// system, when there is one, the rest.
        /// </summary>
        public void SetFractionOfPrimary(decimal fraction)
        {
            Primary.Fraction = fraction;
            if (Secondary != null)
            {
                Secondary.Fraction = 1 - fraction;
            }
        }
    }

    /// <summary>One hot water system (the primary or the secondary).</summary>
    public class HotWaterComponent
    {
        public ResourceList EnergySource { get; set; } = new ResourceList();

        /// <summary>The tank type; its codes depend on the energy source.</summary>
        public ResourceList TankType { get; set; } = new ResourceList();

        /// <summary>Tank volume choice; its Value holds the volume in litres.</summary>
        public ResourceValueList TankVolume { get; set; } = new ResourceValueList();

        public ResourceList TankLocation { get; set; } = new ResourceList();

        /// <summary>Draw pattern of a uniform energy factor rating.</summary>
        public ResourceList DrawPattern { get; set; } = new ResourceList();

        public DhwEnergyFactor EnergyFactor { get; set; } = new DhwEnergyFactor();

        /// <summary>Coefficient of performance of a heat pump water heater.</summary>
        public decimal HeatPumpCoefficient { get; set; }

        /// <summary>Share (0 to 1) of the hot water load this system carries.</summary>
        public decimal Fraction { get; set; } = 1;

        /// <summary>RSI of an insulating blanket around the tank; 0 without one.</summary>
        public decimal InsulatingBlanket { get; set; }

        public bool CombinedFlue { get; set; }

        /// <summary>Flue diameter in mm.</summary>
        public decimal FlueDiameter { get; set; }

        public bool UserDefinedPilot { get; set; }

        /// <summary>Pilot consumption in MJ/day.</summary>
        public decimal PilotEnergy { get; set; }

        public bool EnergyStar { get; set; }

        public bool EcoEnergy { get; set; }

        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();

        public bool HasDrainWaterHeatRecovery { get; set; }

        /// <summary>The drain water heat recovery unit; null when there is none.</summary>
        public DrainWaterHeatRecovery DrainWaterHeatRecovery { get; set; }

        /// <summary>Dwelling units of a multi-unit building whose drains feed the recovery unit.</summary>
        public int ConnectedUnitsDwhr { get; set; }

        /// <summary>The solar collector of a solar system.</summary>
        public SolarCollector Solar { get; set; } = new SolarCollector();

        /// <summary>True when the energy source is a wood fuel: mixed wood (code 5), hardwood (8), softwood (9) or wood pellets (10).</summary>
        public bool HasWoodEnergySource
        {
            get
            {
                switch (EnergySource.Code)
                {
                    case "5":
                    case "8":
                    case "9":
                    case "10":
                        return true;
                    default:
                        return false;
                }
            }
        }
    }

    /// <summary>
    /// How a hot water system is rated. Code "2": an energy factor in Value (with a draw pattern
    /// when isUniform). Code "3": a thermal efficiency (percent) with a standby heat loss, in W
    /// (StandbyHeatLossMode 0) or as a rate (mode 1), and the input capacity in W.
    /// </summary>
    public class DhwEnergyFactor
    {
        public string Code { get; set; }

        public decimal Value { get; set; }

        public bool isUniform { get; set; }

        public decimal ThermalEfficiency { get; set; }

        public int StandbyHeatLossMode { get; set; }

        public decimal StandbyHeatLoss { get; set; }

        public decimal InputCapacity { get; set; }
    }

    /// <summary>A drain water heat recovery unit and the showers it serves.</summary>
    public class DrainWaterHeatRecovery
    {
        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();

        /// <summary>Efficiency rating of the unit.</summary>
        public ResourceList Efficiency { get; set; } = new ResourceList();

        /// <summary>Effectiveness in percent.</summary>
        public decimal Effectiveness { get; set; }

        public bool PreheatShowerTank { get; set; }

        public decimal DailyShowers { get; set; }

        /// <summary>Shower length in minutes.</summary>
        public decimal ShowerLength { get; set; }

        public ResourceList ShowerHead { get; set; } = new ResourceList();
    }

    /// <summary>Solar collector of a solar hot water system.</summary>
    public class SolarCollector
    {
        /// <summary>Rating of the collector.</summary>
        public decimal Rating { get; set; }

        /// <summary>Slope in degrees from horizontal.</summary>
        public decimal Slope { get; set; }

        /// <summary>Azimuth in degrees from south.</summary>
        public decimal Azimuth { get; set; }
    }

    /// <summary>Drain water heat recovery units in a multi-unit building, by efficiency.</summary>
    public class NumberOfDwhrSystems
    {
        public int LowEfficiency { get; set; }

        public int HighEfficiency { get; set; }
    }

    /// <summary>Hot water systems in a multi-unit building, by kind.</summary>
    public class NumberOfHotWaterSystems
    {
        public int EnergyStarInstantaneousCondensing { get; set; }

        public int EnergyStarInstantaneous { get; set; }

        public int Condensing { get; set; }

        public int Instantaneous { get; set; }

        public int HeatPumpWaterHeater { get; set; }
    }
}
