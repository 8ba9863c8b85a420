// Stand-in for the host program's house model library (not available here): a basement.
using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public class Basement : Foundation
    {
        public BasementWall Wall { get; set; } = new BasementWall();

        /// <summary>RSI of the bare wall (concrete and air films) that the added insulation sits on.</summary>
        public decimal InteriorWallCoreRsiValue { get; set; } = 0.116M;

        /// <summary>RSI the interior added insulation gives over the wall core.</summary>
        [XmlIgnore]
        public decimal InteriorWallEffectiveRsiValue
        {
            get { return Wall.Construction == null ? 0 : Wall.Construction.InteriorAddedInsulation.EffectiveRsiValue(InteriorWallCoreRsiValue); }
        }

        /// <summary>
        /// Above grade: the wall above its depth plus the pony wall; below grade: the depth; both
        /// along the floor perimeter. Example: 2.4 m wall, 1.8 m deep, 0.5 m pony wall, 40 m
        /// perimeter gives 44 m² above and 72 m² below.
        /// </summary>
        public override ExposedSurfaces UpdateSummary()
        {
            decimal perimeter = Floor.Measurements.Perimeter;
            decimal heightAboveGrade = Math.Max(Wall.Measurements.Height - Wall.Measurements.Depth, 0);
            if (Wall.HasPonyWall)
            {
                heightAboveGrade += Wall.Measurements.PonyWallHeight;
            }
            decimal depth = Math.Min(Wall.Measurements.Depth, Wall.Measurements.Height);
            return SplitByExposure(perimeter, heightAboveGrade * perimeter, depth * perimeter);
        }
    }
}
