// Stand-in for the host program's house model library (not available here): the base loads of a house (occupants, water use, electrical loads).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents
{
    /// <summary>
    /// The base loads component: who lives in the house, how hot water is used, and the daily
    /// loads the simulation adds to heating and cooling.
    /// </summary>
    public class BaseLoads : BaseComponent
    {
        public Occupancy Occupancy { get; set; } = new Occupancy();

        public WaterUsage WaterUsage { get; set; } = new WaterUsage();

        public BaseLoadsSummary Summary { get; set; } = new BaseLoadsSummary();

        /// <summary>Electricity used by the common spaces of a multi-unit building, in kWh/day.</summary>
        public decimal CommonSpaceElectricalConsumption { get; set; }
    }

    public class Occupancy
    {
        public OccupantGroup Adults { get; set; } = new OccupantGroup();

        public OccupantGroup Children { get; set; } = new OccupantGroup();

        public OccupantGroup Infants { get; set; } = new OccupantGroup();
    }

    public class OccupantGroup
    {
        public int Occupants { get; set; }

        /// <summary>Share of the time these occupants are at home, in percent.</summary>
        public decimal AtHome { get; set; }
    }

    public class WaterUsage
    {
        /// <summary>Hot water delivery temperature in °C.</summary>
        public decimal Temperature { get; set; }

        public ShowerUsage Shower { get; set; } = new ShowerUsage();
    }

    public class ShowerUsage
    {
        public decimal NumberPerOccupantPerWeek { get; set; }

        /// <summary>Average shower length in minutes.</summary>
        public decimal AverageDuration { get; set; }

        public ResourceList FlowRate { get; set; } = new ResourceList();
    }

    /// <summary>The daily base loads the simulation uses.</summary>
    public class BaseLoadsSummary
    {
        /// <summary>Electrical appliances, in kWh/day.</summary>
        public decimal ElectricalAppliances { get; set; }

        /// <summary>Lighting, in kWh/day.</summary>
        public decimal Lighting { get; set; }

        /// <summary>Other electrical loads, in kWh/day.</summary>
        public decimal OtherElectric { get; set; }

        /// <summary>Exterior electrical loads (outside the heated volume), in kWh/day.</summary>
        public decimal ExteriorUse { get; set; }

        /// <summary>Hot water drawn, in L/day.</summary>
        public decimal HotWaterLoad { get; set; }
    }
}
