// Stand-in for the host program's house model library (not available here): the annual part of a
// result set (energy consumption by fuel and by end use, heat loss, loads, solar gains).
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public class AnnualResults
    {
        public AnnualConsumption Consumption { get; set; } = new AnnualConsumption();

        public AnnualHeatLoss HeatLoss { get; set; } = new AnnualHeatLoss();

        public AnnualLoad Load { get; set; } = new AnnualLoad();

        /// <summary>Solar gains utilized by the house in the year, GJ.</summary>
        public decimal? UtilizedSolarGains { get; set; } = 0m;

        /// <summary>What the energy bought in the year costs, by fuel.</summary>
        public AnnualFuelCosts FuelCost { get; set; } = new AnnualFuelCosts();

        /// <summary>The main (type 1) heating system: its energy use and the heat it supplied.</summary>
        public HeatingSystemPerformance PrimaryHeatingSystem { get; set; } = new HeatingSystemPerformance();
    }

    /// <summary>Annual energy consumption, GJ unless the name gives another unit.</summary>
    public class AnnualConsumption
    {
        /// <summary>All fuels, all end uses.</summary>
        public decimal Total { get; set; }

        public ElectricalConsumption Electrical { get; set; } = new ElectricalConsumption();

        public NaturalGasConsumption NaturalGas { get; set; } = new NaturalGasConsumption();

        public LiquidFuelConsumption Propane { get; set; } = new LiquidFuelConsumption();

        public LiquidFuelConsumption Oil { get; set; } = new LiquidFuelConsumption();

        public WoodConsumption Wood { get; set; } = new WoodConsumption();

        /// <summary>Space heating, all fuels.</summary>
        public EndUseConsumption SpaceHeating { get; set; } = new EndUseConsumption();

        /// <summary>Domestic hot water, all fuels.</summary>
        public EndUseConsumption HotWater { get; set; } = new EndUseConsumption();
    }

    /// <summary>Electricity consumed in the year, by end use (GJ).</summary>
    public class ElectricalConsumption
    {
        /// <summary>Lights, appliances and other electrical loads.</summary>
        public decimal Baseload { get; set; }

        public decimal SpaceHeating { get; set; }

        public decimal SpaceCooling { get; set; }

        public decimal Ventilation { get; set; }

        public ElectricalHotWaterConsumption HotWater { get; set; } = new ElectricalHotWaterConsumption();

        /// <summary>Lights and appliances: part of Baseload.</summary>
        public decimal LightsAndAppliances { get; set; }

        /// <summary>Other electrical loads (outside the lights and appliances): the rest of Baseload.</summary>
        public decimal Other { get; set; }

        public decimal TotalInGigaJoules { get; set; }

        public decimal TotalInKiloWattHours { get; set; }
    }

    public class ElectricalHotWaterConsumption
    {
        /// <summary>Electricity for domestic hot water, GJ.</summary>
        public decimal Dhw { get; set; }
    }

    public class NaturalGasConsumption
    {
        public decimal TotalInGigaJoules { get; set; }

        /// <summary>Natural gas burnt for space heating, GJ.</summary>
        public decimal SpaceHeating { get; set; }

        public decimal TotalInCubicMetres { get; set; }
    }

    /// <summary>Consumption of a fuel bought by the litre (oil, propane).</summary>
    public class LiquidFuelConsumption
    {
        public decimal TotalInGigaJoules { get; set; }

        /// <summary>Fuel burnt for space heating, GJ.</summary>
        public decimal SpaceHeating { get; set; }

        public decimal TotalInLitres { get; set; }
    }

    public class WoodConsumption
    {
        public decimal TotalInGigaJoules { get; set; }

        /// <summary>Wood burnt for space heating, GJ; the rest of the total heats water.</summary>
        public decimal SpaceHeating { get; set; }
    }

    public class EndUseConsumption
    {
        /// <summary>GJ.</summary>
        public decimal Total { get; set; }
    }

    public class AnnualHeatLoss
    {
        /// <summary>Heat lost through the envelope and by air leakage and ventilation in the year, GJ.</summary>
        public decimal Total { get; set; }

        // The parts of Total, GJ.
        public decimal Ceiling { get; set; }

        public decimal MainWalls { get; set; }

        public decimal Windows { get; set; }

        public decimal Doors { get; set; }

        public decimal ExposedFloors { get; set; }

        /// <summary>Basement, crawl space and slab walls, floors and headers.</summary>
        public decimal Foundation { get; set; }

        public decimal AirLeakageAndNaturalVentilation { get; set; }
    }

    public class AnnualLoad
    {
        /// <summary>Heat the space heating system must supply in the year, MJ.</summary>
        public decimal AuxiliaryEnergy { get; set; }
    }

    /// <summary>Annual cost of the energy bought, in dollars, at the fuel rates of the house.</summary>
    public class AnnualFuelCosts
    {
        public decimal Electricity { get; set; }

        public decimal NaturalGas { get; set; }

        public decimal Oil { get; set; }

        public decimal Propane { get; set; }

        public decimal Wood { get; set; }

        public decimal Total { get; set; }
    }

    /// <summary>A heating system over the year, GJ.</summary>
    public class HeatingSystemPerformance
    {
        /// <summary>Energy the system consumed (fuel or electricity).</summary>
        public decimal EnergyConsumption { get; set; }

        /// <summary>Heat the system supplied to the house.</summary>
        public decimal HeatSupplied { get; set; }
    }
}
