// Stand-in for the host program's house model library (not available here): the floor (slab) of a foundation.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public class FoundationFloor
    {
        public FoundationFloorConstruction Construction { get; set; } = new FoundationFloorConstruction();

        public FoundationFloorMeasurements Measurements { get; set; } = new FoundationFloorMeasurements();
    }

    public class FoundationFloorConstruction
    {
        public bool HeatedFloor { get; set; }

        /// <summary>Insulation added to the slab; a user-specified one holds its RSI in RValue.</summary>
        public CodeReference AddedToSlab { get; set; } = new CodeReference();
    }

    /// <summary>
    /// A rectangular floor is given by Width and Length (m); any other floor by its Area (m²) and
    /// Perimeter (m).
    /// </summary>
    public class FoundationFloorMeasurements
    {
        private decimal area;
        private decimal perimeter;

        public bool IsRectangular { get; set; }

        public decimal Width { get; set; }

        public decimal Length { get; set; }

        /// <summary>Floor perimeter in m: 2 x (Width + Length) when rectangular, else the perimeter entered.</summary>
        public decimal Perimeter
        {
            get { return IsRectangular ? 2 * (Width + Length) : perimeter; }
            set { perimeter = value; }
        }

        /// <summary>Floor area in m²: Width x Length when rectangular, else the area entered.</summary>
        public decimal Area
        {
            get { return IsRectangular ? Width * Length : area; }
            set { area = value; }
        }
    }
}
