// Stand-in for the host program's house model library (not available here): a window or skylight.
using System.Linq;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents
{
    /// <summary>
    /// A window or skylight: Number identical units facing FacingDirection. Its parent is the
    /// wall, ceiling, foundation or door it is set in.
    /// </summary>
    public class Window : BaseComponent
    {
        public int Number { get; set; } = 1;

        public WindowDirections FacingDirection { get; set; }

        public WindowConstruction Construction { get; set; } = new WindowConstruction();

        public WindowMeasurements Measurements { get; set; } = new WindowMeasurements();

        /// <summary>
        /// Frame height in mm, from the window's user-defined code; 0 for a library code, whose
        /// frame comes with the code.
        /// </summary>
        [XmlIgnore]
        public decimal FrameHeight
        {
            get
            {
                if (Construction.Type == null || Construction.Type.UserDefinedCodeLayers == null)
                {
                    return 0;
                }
                WindowUserDefined code = Construction.Type.UserDefinedCodeLayers.OfType<WindowUserDefined>().FirstOrDefault();
                return code == null ? 0 : code.FrameHeight;
            }
        }

        /// <summary>
        /// Share of the unit area taken by the frame: a band FrameHeight wide inside the Width x
        /// Height outline. Example: 1000 x 1000 mm with a 50 mm frame gives 1 - 900 x 900 / 1e6 =
        /// 0.19.
        /// </summary>
        [XmlIgnore]
        public decimal FrameAreaFraction
        {
            get
            {
                decimal area = Measurements.Area;
                if (area <= 0)
                {
                    return 0;
                }
                decimal glassWidth = Measurements.Width - 2 * FrameHeight;
                decimal glassHeight = Measurements.Height - 2 * FrameHeight;
                decimal glassArea = glassWidth > 0 && glassHeight > 0 ? glassWidth * glassHeight : 0;
                return (area - glassArea) / area;
            }
        }
    }

    public class WindowConstruction
    {
        public CodeReference Type { get; set; } = new CodeReference();

        public bool EnergyStar { get; set; }
    }

    /// <summary>Width and Height of one unit in mm; header height and overhang width in m.</summary>
    public class WindowMeasurements
    {
        public decimal Height { get; set; }

        public decimal Width { get; set; }

        /// <summary>Area of one unit in mm²: Width x Height.</summary>
        [XmlIgnore]
        public decimal Area
        {
            get { return Width * Height; }
        }

        public decimal OverhangWidth { get; set; }

        public decimal HeaderHeight { get; set; }

        /// <summary>Tilt from horizontal; Value holds the angle in degrees.</summary>
        public ResourceValueList Tilt { get; set; } = new ResourceValueList();
    }
}
