// Stand-in for the host program's house model library (not available here): the heat pump or air conditioner (type 2 system) of a house.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2
{
    /// <summary>The type 2 system: at most one of an air, water or ground source heat pump or an air conditioner (the others are null).</summary>
    public class Type2Systems
    {
        public HeatPump AirHeatPump { get; set; }

        public HeatPump WaterHeatPump { get; set; }

        public HeatPump GroundHeatPump { get; set; }

        public AirConditioning AirConditioning { get; set; }
    }

    public class HeatPump
    {
        public HeatPumpEquipment Equipment { get; set; } = new HeatPumpEquipment();

        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();

        public HeatPumpSpecifications Specifications { get; set; } = new HeatPumpSpecifications();

        public HeatPumpTemperature Temperature { get; set; } = new HeatPumpTemperature();

        public HeatPumpCoolingType CoolingParameters { get; set; } = new HeatPumpCoolingType();

        /// <summary>Cold climate rating of an air source heat pump; null when it has none.</summary>
        public ColdClimateHeatPump ColdClimateHeatPump { get; set; }
    }

    public class HeatPumpEquipment
    {
        /// <summary>Heating only, or heating and cooling (code "2").</summary>
        public ResourceList Function { get; set; } = new ResourceList();

        /// <summary>Central split, central single package, or mini-split (code "3") ...</summary>
        public ResourceList Type { get; set; } = new ResourceList();

        /// <summary>Crankcase heater power in W.</summary>
        public decimal CrankcaseHeater { get; set; }

        /// <summary>Indoor heads of a mini-split heat pump.</summary>
        public int NumberOfHeads { get; set; }
    }

    public class HeatPumpSpecifications
    {
        public CapacityValue OutputCapacity { get; set; } = new CapacityValue();

        public CopSeerValue HeatingEfficiency { get; set; } = new CopSeerValue();

        public CopSeerValue CoolingEfficiency { get; set; } = new CopSeerValue();
    }

    /// <summary>
    /// An efficiency rating: a COP (IsCop, Unit 0), or a seasonal rating (HSPF for heating, SEER
    /// for cooling: Unit 1).
    /// </summary>
    public class CopSeerValue
    {
        public bool IsCop { get; set; }

        public int Unit { get; set; }

        public decimal Value { get; set; }
    }

    /// <summary>Temperature cut-off and rating of a heat pump; a user-specified choice carries its temperature (°C) in Value.</summary>
    public class HeatPumpTemperature
    {
        public ResourceValueList CutoffType { get; set; } = new ResourceValueList();

        public ResourceValueList RatingType { get; set; } = new ResourceValueList();
    }

    /// <summary>Cooling parameters of a heat pump or air conditioner.</summary>
    public class HeatPumpCoolingType
    {
        public decimal sensibleHeatRatio { get; set; }

        /// <summary>Share of the window area that can be opened, in percent.</summary>
        public decimal openableWindowArea { get; set; }

        public FansAndPump FansAndPump { get; set; } = new FansAndPump();
    }

    /// <summary>Cold climate performance of an air source heat pump.</summary>
    public class ColdClimateHeatPump
    {
        /// <summary>Heating efficiency: HSPF when HeatingEfficiencyUnit is 0, HSPF2 when 1.</summary>
        public decimal HeatingEfficiency { get; set; }

        public int HeatingEfficiencyUnit { get; set; }

        /// <summary>Cooling efficiency: SEER when CoolingEfficiencyUnit is 0, SEER2 when 1.</summary>
        public decimal CoolingEfficiency { get; set; }

        public int CoolingEfficiencyUnit { get; set; }

        /// <summary>COP at -15 °C.</summary>
        public decimal Cop { get; set; }

        /// <summary>Capacity at -15 °C in kW.</summary>
        public decimal Capacity { get; set; }

        /// <summary>Capacity maintained at -15 °C, in percent of the rated capacity.</summary>
        public decimal CapacityMaintenance { get; set; }
    }

    public class AirConditioning
    {
        public AirConditioningEquipment Equipment { get; set; } = new AirConditioningEquipment();

        public EquipmentInformation EquipmentInformation { get; set; } = new EquipmentInformation();

        public AirConditioningSpecifications Specifications { get; set; } = new AirConditioningSpecifications();

        public HeatPumpCoolingType CoolingParameters { get; set; } = new HeatPumpCoolingType();
    }

    public class AirConditioningEquipment
    {
        /// <summary>Central split system, central single package system (code "2") ...</summary>
        public ResourceList CentralType { get; set; } = new ResourceList();

        /// <summary>Crankcase heater power in W.</summary>
        public decimal CrankcaseHeater { get; set; }
    }

    public class AirConditioningSpecifications
    {
        public CapacityValue RatedCapacity { get; set; } = new CapacityValue();

        public CopSeerValue Efficiency { get; set; } = new CopSeerValue();

        /// <summary>Ratio of the installed capacity to the design cooling load.</summary>
        public decimal SizingFactor { get; set; }
    }
}
