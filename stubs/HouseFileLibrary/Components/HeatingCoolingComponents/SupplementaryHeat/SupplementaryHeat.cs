// Stand-in for the host program's house model library (not available here): a supplementary heating system.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat
{
    /// <summary>A heater that helps the main heating system: fireplace, stove, space heater ...</summary>
    public class SupplementaryHeat
    {
        public SupplementaryHeatEquipment Equipment { get; set; } = new SupplementaryHeatEquipment();

        public SupplementaryHeatInformation EquipmentInformation { get; set; } = new SupplementaryHeatInformation();

        public SupplementaryHeatSpecifications Specifications { get; set; } = new SupplementaryHeatSpecifications();
    }

    public class SupplementaryHeatEquipment
    {
        public ResourceList EnergySource { get; set; } = new ResourceList();

        /// <summary>The heater type; its codes depend on the energy source.</summary>
        public ResourceList Type { get; set; } = new ResourceList();
    }

    public class SupplementaryHeatInformation
    {
        /// <summary>Certified to the CSA or EPA emission standard (wood burning heaters).</summary>
        public bool CsaEpa { get; set; }
    }

    public class SupplementaryHeatSpecifications
    {
        /// <summary>Efficiency in percent.</summary>
        public decimal Efficiency { get; set; }

        public CapacityValue OutputCapacity { get; set; } = new CapacityValue();

        public FlueDimensions Flue { get; set; } = new FlueDimensions();

        /// <summary>Pilot light consumption in MJ/day; 0 without a pilot.</summary>
        public decimal PilotLight { get; set; }
    }

    /// <summary>The flue of a heater, given either by its diameter (mm) or by its area (cm²).</summary>
    public class FlueDimensions
    {
        public decimal Diameter { get; set; }

        public decimal Area { get; set; }
    }
}
