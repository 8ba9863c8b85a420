// Stand-in for the host program's house model library (not available here): the main (type 1) heating system of a house.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1
{
    /// <summary>
    /// The main heating system: one of baseboards, furnace, boiler, combination space and water
    /// heater, or P9 combination system (the others are null), with its fan and pump.
    /// </summary>
    public class Type1Systems
    {
        public Baseboards Baseboards { get; set; }

        public Furnace Furnace { get; set; }

        public Boiler Boiler { get; set; }

        public ComboHeatDhw ComboHeatDhw { get; set; }

        public P9 P9 { get; set; }

        public FansAndPump FansAndPump { get; set; } = new FansAndPump();
    }

    /// <summary>Electric baseboards (or hydronic or plenum heaters).</summary>
    public class Baseboards
    {
        public BaseboardSpecifications Specifications { get; set; } = new BaseboardSpecifications();

        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
    }

    public class BaseboardSpecifications
    {
        /// <summary>Efficiency in percent.</summary>
        public decimal Efficiency { get; set; }

        public CapacityValue OutputCapacity { get; set; } = new CapacityValue();
    }

    /// <summary>A fuel-fired or electric heater: what it is, how it performs and who made it.</summary>
    public abstract class Type1Heater
    {
        public HeatingEquipment Equipment { get; set; } = new HeatingEquipment();

        public Type1Specifications Specifications { get; set; } = new Type1Specifications();

        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();
    }

    public class Furnace : Type1Heater
    {
    }

    public class Boiler : Type1Heater
    {
    }

    /// <summary>A combination space and water heater with its storage tank and circulation pump.</summary>
    public class ComboHeatDhw : Type1Heater
    {
        public ComboTankAndPump ComboTankAndPump { get; set; } = new ComboTankAndPump();
    }

    public class HeatingEquipment
    {
        public ResourceList EnergySource { get; set; } = new ResourceList();

        /// <summary>The equipment type; its codes depend on the energy source.</summary>
        public ResourceList EquipmentType { get; set; } = new ResourceList();
    }

    public class Type1Specifications
    {
        /// <summary>Efficiency in percent: steady state when IsSteadyState, AFUE otherwise.</summary>
        public decimal Efficiency { get; set; }

        public bool IsSteadyState { get; set; }

        /// <summary>Flue diameter in mm; 0 when the equipment has no flue.</summary>
        public decimal FlueDiameter { get; set; }

        /// <summary>Pilot light consumption in MJ/day; 0 without a pilot.</summary>
        public decimal PilotLight { get; set; }

        public CapacityValue OutputCapacity { get; set; } = new CapacityValue();
    }

    public class ComboTankAndPump
    {
        /// <summary>Tank volume choice; its Value holds the volume in litres.</summary>
        public ResourceValueList TankCapacity { get; set; } = new ResourceValueList();

        public ComboEnergyFactor EnergyFactor { get; set; } = new ComboEnergyFactor();

        public ResourceList TankLocation { get; set; } = new ResourceList();

        public CirculationPump CirculationPump { get; set; } = new CirculationPump();
    }

    public class ComboEnergyFactor
    {
        public decimal Value { get; set; }

        /// <summary>True when the host derives the energy factor from the tank instead of Value.</summary>
        public bool UseDefaults { get; set; }
    }

    public class CirculationPump
    {
        public bool HasEnergyEfficientMotor { get; set; }
    }

    /// <summary>A combination system rated to CSA P.9 (space and water heating from one appliance).</summary>
    public class P9
    {
        /// <summary>True when the performance values below were entered (or set) rather than taken from a product list.</summary>
        public bool IsUserSpecified { get; set; }

        public int NumberOfSystems { get; set; }

        /// <summary>Thermal performance factor (TPF) of the system.</summary>
        public decimal ThermalPerformanceFactor { get; set; }

        /// <summary>Annual electricity use in kWh.</summary>
        public decimal AnnualElectricity { get; set; }

        /// <summary>Space heating capacity in W.</summary>
        public decimal SpaceHeatingCapacity { get; set; }

        /// <summary>Space heating efficiency in percent.</summary>
        public decimal SpaceHeatingEfficiency { get; set; }

        public decimal WaterHeatingPerformanceFactor { get; set; }

        /// <summary>Burner input in W.</summary>
        public decimal BurnerInput { get; set; }

        /// <summary>Recovery efficiency in percent.</summary>
        public decimal RecoveryEfficiency { get; set; }

        public P9TestData TestData { get; set; } = new P9TestData();
    }

    public class P9TestData
    {
        public ResourceList EnergySource { get; set; } = new ResourceList();

        /// <summary>Net efficiency (percent) at 100, 40 and 15 % load.</summary>
        public P9LoadPerformance NetEfficiency { get; set; } = new P9LoadPerformance();

        /// <summary>Blower power (W) at 100, 40 and 15 % load.</summary>
        public P9LoadPerformance BlowerPower { get; set; } = new P9LoadPerformance();

        public decimal ControlsPower { get; set; }

        public decimal CirculationPower { get; set; }

        public decimal DailyUse { get; set; }

        public decimal StandbyLossWithFan { get; set; }

        public decimal StandbyLossWithoutFan { get; set; }

        public decimal OneHourRatingHotWater { get; set; }

        public decimal OneHourRatingConcurrent { get; set; }

        public decimal ElectricalUse { get; set; }
    }

    public class P9LoadPerformance
    {
        public decimal LoadPerformance15 { get; set; }

        public decimal LoadPerformance40 { get; set; }

        public decimal LoadPerformance100 { get; set; }
    }
}
