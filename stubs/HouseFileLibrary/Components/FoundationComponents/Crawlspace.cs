// Stand-in for the host program's house model library (not available here): a crawlspace.
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public class Crawlspace : Foundation
    {
        /// <summary>Open, vented or closed.</summary>
        public ResourceList VentilationType { get; set; } = new ResourceList();

        public CrawlspaceWall Wall { get; set; } = new CrawlspaceWall();

        /// <summary>The wall above and below its depth, along the floor perimeter.</summary>
        public override ExposedSurfaces UpdateSummary()
        {
            decimal perimeter = Floor.Measurements.Perimeter;
            decimal heightAboveGrade = Math.Max(Wall.Measurements.Height - Wall.Measurements.Depth, 0);
            decimal depth = Math.Min(Wall.Measurements.Depth, Wall.Measurements.Height);
            return SplitByExposure(perimeter, heightAboveGrade * perimeter, depth * perimeter);
        }
    }
}
