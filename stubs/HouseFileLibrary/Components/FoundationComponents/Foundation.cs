// Stand-in for the host program's house model library (not available here): the base of the foundation components (basement, walkout, crawlspace, slab).
using System;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    /// <summary>A foundation; its children are the windows, doors and floor headers set in its walls.</summary>
    public abstract class Foundation : BaseComponent
    {
        /// <summary>
        /// Length (m) of the foundation perimeter exposed to outside air; null when not entered,
        /// in which case the whole perimeter counts as exposed.
        /// </summary>
        public decimal? ExposedSurfacePerimeter { get; set; }

        public Configuration Configuration { get; set; } = new Configuration();

        public FoundationFloor Floor { get; set; } = new FoundationFloor();

        /// <summary>
        /// The foundation's wall area (m²) split above and below grade, and between the exposed
        /// perimeter (exterior) and the rest of the perimeter (interior).
        /// </summary>
        public abstract ExposedSurfaces UpdateSummary();

        /// <summary>The exterior (exposed) part of the wall area split of UpdateSummary.</summary>
        public ExposedSurfaces GetExtFndPortions()
        {
            ExposedSurfaces summary = UpdateSummary();
            return new ExposedSurfaces
            {
                ExteriorAboveGroundArea = summary.ExteriorAboveGroundArea,
                ExteriorBelowGroundArea = summary.ExteriorBelowGroundArea
            };
        }

        /// <summary>
        /// Shares wall areas between the exposed perimeter and the rest of a perimeter. Example: 40
        /// m perimeter, 30 m exposed, 24 m² above grade gives 18 m² exterior and 6 m² interior.
        /// </summary>
        protected ExposedSurfaces SplitByExposure(decimal perimeter, decimal aboveGroundArea, decimal belowGroundArea)
        {
            decimal exposed = ExposedSurfacePerimeter.HasValue ? Math.Max(ExposedSurfacePerimeter.Value, 0) : perimeter;
            decimal total = Math.Max(perimeter, exposed);
            decimal exposedShare = total > 0 ? exposed / total : 1;
            return new ExposedSurfaces
            {
                ExteriorAboveGroundArea = aboveGroundArea * exposedShare,
                ExteriorBelowGroundArea = belowGroundArea * exposedShare,
                InteriorAboveGroundArea = aboveGroundArea * (1 - exposedShare),
                InteriorBelowGroundArea = belowGroundArea * (1 - exposedShare)
            };
        }
    }

    /// <summary>Foundation wall areas in m².</summary>
    public class ExposedSurfaces
    {
        public decimal ExteriorAboveGroundArea { get; set; }

        public decimal ExteriorBelowGroundArea { get; set; }

        public decimal InteriorAboveGroundArea { get; set; }

        public decimal InteriorBelowGroundArea { get; set; }
    }

    /// <summary>The foundation configuration: where the insulation goes (Type, e.g. "BCCB", "SCB") and its variant (Subtype).</summary>
    public class Configuration
    {
        public string Type { get; set; }

        public uint Subtype { get; set; }
    }
}
