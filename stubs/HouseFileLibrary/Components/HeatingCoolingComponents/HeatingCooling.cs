// Stand-in for the host program's house model library (not available here): the heating and cooling systems of a house.
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents
{
    /// <summary>
    /// The heating and cooling component of a house: the main heating system (type 1), the heat
    /// pump or air conditioner (type 2), the supplementary heaters, the fireplace openings, the
    /// cooling season and, in a multi-unit building, the heating systems of its units.
    /// </summary>
    public class HeatingCooling : BaseComponent
    {
        public Type1Systems Type1 { get; set; } = new Type1Systems();

        public Type2Systems Type2 { get; set; } = new Type2Systems();

        /// <summary>Supplementary heaters, in the order the user entered them.</summary>
        public List<SupplementaryHeat.SupplementaryHeat> SupplementaryHeating { get; set; } = new List<SupplementaryHeat.SupplementaryHeat>();

        /// <summary>Fireplaces and other openings to the outside that are not heating systems.</summary>
        public List<AdditionalOpening> AdditionalOpenings { get; set; } = new List<AdditionalOpening>();

        public CoolingSeason CoolingSeason { get; set; } = new CoolingSeason();

        /// <summary>The heating systems of the units of a multi-unit building; null otherwise.</summary>
        public MultipleSystems MultipleSystems { get; set; }
    }

    /// <summary>The months of the cooling season: code "1" is January ... "12" is December.</summary>
    public class CoolingSeason
    {
        public ResourceList Start { get; set; } = new ResourceList();

        /// <summary>The month whose conditions size the cooling equipment.</summary>
        public ResourceList Design { get; set; } = new ResourceList();

        public ResourceList End { get; set; } = new ResourceList();
    }

    /// <summary>A fireplace or other opening: Code is its type ("1" when there is none), with the
    /// flue diameter in mm and whether its damper is closed.</summary>
    public class AdditionalOpening
    {
        public string Code { get; set; }

        public decimal FlueDiameter { get; set; }

        public bool DamperClosed { get; set; }
    }

    /// <summary>Fan and pump of a heating or cooling system.</summary>
    public class FansAndPump
    {
        /// <summary>How the fan runs (auto or continuous).</summary>
        public ResourceList Mode { get; set; } = new ResourceList();

        public bool HasEnergyEfficientMotor { get; set; }

        public FanPower Power { get; set; } = new FanPower();
    }

    public class FanPower
    {
        /// <summary>True when the host calculates the fan power instead of taking the user's value.</summary>
        public bool IsCalculated { get; set; }
    }

    /// <summary>
    /// A capacity with the way it is sized: Code "1" user specified, "2" calculated; Value in Unit
    /// (kW).
    /// </summary>
    public class CapacityValue : ResourceValueList
    {
        public string Unit { get; set; }

        /// <summary>Replaces the sizing choice, the capacity and its unit in place.</summary>
        public void Set(string code, string english, string french, decimal value, string unit)
        {
            Code = code;
            English = english;
            French = french;
            Value = value;
            Unit = unit;
        }
    }

    /// <summary>The heating systems of the units of a multi-unit building.</summary>
    public class MultipleSystems
    {
        /// <summary>One entry per kind of heating system, ranked by how much of the building it heats.</summary>
        public List<MultipleSystemsEquipment> EquipmentInformation { get; set; } = new List<MultipleSystemsEquipment>();

        public MultipleSystemsSummary Summary { get; set; } = new MultipleSystemsSummary();
    }

    public class MultipleSystemsEquipment
    {
        /// <summary>1 for the system that heats the most units, 2 for the next, ...</summary>
        public int Rank { get; set; }

        public ResourceList EnergySource { get; set; } = new ResourceList();

        public ResourceList EquipmentType { get; set; } = new ResourceList();

        /// <summary>How Efficiency is expressed (percent, steady state or AFUE).</summary>
        public ResourceList EfficiencyType { get; set; } = new ResourceList();

        public decimal Efficiency { get; set; }

        public bool EnergyEfficientMotor { get; set; }
    }

    /// <summary>Counts of units by kind of heating equipment in a multi-unit building.</summary>
    public class MultipleSystemsSummary
    {
        public int EnergySaverHeatingSystems { get; set; }

        public int EnergySaverAirSourceHeatPump { get; set; }

        public int WoodAppliances { get; set; }

        public int EpaCsaHeatingSystems { get; set; }
    }
}
