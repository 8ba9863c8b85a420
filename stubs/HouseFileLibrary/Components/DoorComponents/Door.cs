// Stand-in for the host program's house model library (not available here): a door.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents
{
    /// <summary>A door; its parent is the wall or foundation it is set in, and its children are the windows in it.</summary>
    public class Door : BaseComponent
    {
        public bool AdjacentEnclosedSpace { get; set; }

        public DoorConstruction Construction { get; set; } = new DoorConstruction();

        public DoorMeasurements Measurements { get; set; } = new DoorMeasurements();
    }

    public class DoorConstruction
    {
        /// <summary>Door type; for a user-specified door Value holds its RSI.</summary>
        public ResourceValueList Type { get; set; } = new ResourceValueList();

        public bool EnergyStar { get; set; }
    }

    /// <summary>Height and Width in m.</summary>
    public class DoorMeasurements
    {
        public decimal Height { get; set; }

        public decimal Width { get; set; }

        /// <summary>Area in m²: Width x Height.</summary>
        [XmlIgnore]
        public decimal Area
        {
            get { return Width * Height; }
        }
    }
}
