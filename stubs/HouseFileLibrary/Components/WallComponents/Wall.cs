// Stand-in for the host program's house model library (not available here): an above-grade wall.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents
{
    /// <summary>An above-grade wall; its children are its windows, doors and floor headers.</summary>
    public class Wall : BaseComponent
    {
        /// <summary>True when the wall faces an enclosed unheated space rather than outside air.</summary>
        public bool AdjacentEnclosedSpace { get; set; }

        public ResourceList FacingDirection { get; set; } = new ResourceList();

        public WallConstruction Construction { get; set; } = new WallConstruction();

        public WallMeasurements Measurements { get; set; } = new WallMeasurements();
    }

    public class WallConstruction
    {
        public CodeReference Type { get; set; } = new CodeReference();

        public decimal Corners { get; set; }
    }

    /// <summary>Height and Perimeter in m.</summary>
    public class WallMeasurements
    {
        public decimal Height { get; set; }

        public decimal Perimeter { get; set; }

        /// <summary>Gross area in m²: Height x Perimeter.</summary>
        [XmlIgnore]
        public decimal Area
        {
            get { return Height * Perimeter; }
        }
    }
}
