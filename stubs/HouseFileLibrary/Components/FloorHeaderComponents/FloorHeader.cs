// Stand-in for the host program's house model library (not available here): a floor header (band joist).
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents
{
    /// <summary>A floor header; its parent is the wall or foundation it sits on.</summary>
    public class FloorHeader : BaseComponent
    {
        public FloorHeaderConstruction Construction { get; set; } = new FloorHeaderConstruction();

        public FloorHeaderMeasurements Measurements { get; set; } = new FloorHeaderMeasurements();
    }

    public class FloorHeaderConstruction
    {
        public CodeReference Type { get; set; } = new CodeReference();
    }

    /// <summary>Height and Perimeter in m.</summary>
    public class FloorHeaderMeasurements
    {
        public decimal Height { get; set; }

        public decimal Perimeter { get; set; }

        /// <summary>Area in m²: Height x Perimeter.</summary>
        [XmlIgnore]
        public decimal Area
        {
            get { return Height * Perimeter; }
        }
    }
}
