// Stand-in for the host program's house model library (not available here): an exposed floor.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents
{
    /// <summary>A floor over outside air or an unheated space.</summary>
    public class Floor : BaseComponent
    {
        public FloorConstruction Construction { get; set; } = new FloorConstruction();

        public FloorMeasurements Measurements { get; set; } = new FloorMeasurements();
    }

    public class FloorConstruction
    {
        public CodeReference Type { get; set; } = new CodeReference();
    }

    public class FloorMeasurements
    {
        /// <summary>Area in m².</summary>
        public decimal Area { get; set; }
    }
}
