// Stand-in for the host program's house model library (not available here): a walkout basement.
using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public class Walkout : Foundation
    {
        public FoundationWall Wall { get; set; } = new FoundationWall();

        public WalkoutMeasurements Measurements { get; set; } = new WalkoutMeasurements();

        /// <summary>RSI of the bare wall (concrete and air films) that the added insulation sits on.</summary>
        public decimal InteriorWallCoreRsiValue { get; set; } = 0.116M;

        /// <summary>RSI the interior added insulation gives over the wall core.</summary>
        [XmlIgnore]
        public decimal InteriorWallEffectiveRsiValue
        {
            get { return Wall.Construction == null ? 0 : Wall.Construction.InteriorAddedInsulation.EffectiveRsiValue(InteriorWallCoreRsiValue); }
        }

        /// <summary>
        /// The walls are Height high along the perimeter 2 x (L1 + L2). Grade runs from depth D1
        /// on the high side to D2 on the walkout side, so the buried area is the perimeter times
        /// the mean depth. Example: 2.4 m high, 10 x 8 m, D1 2 m, D2 0.4 m gives 86.4 m² total, 43.2
        /// m² below and 43.2 m² above.
        /// </summary>
        public override ExposedSurfaces UpdateSummary()
        {
            decimal perimeter = 2 * (Measurements.L1 + Measurements.L2);
            decimal totalArea = Measurements.Height * perimeter;
            decimal belowGroundArea = Math.Min(perimeter * (Measurements.D1 + Measurements.D2) / 2, totalArea);
            return SplitByExposure(perimeter, totalArea - belowGroundArea, belowGroundArea);
        }
    }

    /// <summary>
    /// Walkout geometry in m: wall Height; D1 depth below grade on the high side, D2 on the
    /// walkout side; D4 height of the concrete wall under the pony wall on the high side, D5
    /// height of the concrete above grade; L1 length, L2 width, L3 and L4 the lengths of the stepped sections.
    /// WithSlab is true when the walkout floor is a slab at grade.
    /// </summary>
    public class WalkoutMeasurements
    {
        public bool WithSlab { get; set; }

        public decimal Height { get; set; }

        public decimal D1 { get; set; }

        public decimal D2 { get; set; }

        public decimal D4 { get; set; }

        public decimal D5 { get; set; }

        public decimal L1 { get; set; }

        public decimal L2 { get; set; }

        public decimal L3 { get; set; }

        public decimal L4 { get; set; }
    }
}
