// Stand-in for the host program's house model library (not available here): the walls of the foundations and their constructions.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    /// <summary>The wall of a walkout; basement walls add their measurements.</summary>
    public class FoundationWall
    {
        public bool HasPonyWall { get; set; }

        public FoundationWallConstruction Construction { get; set; } = new FoundationWallConstruction();
    }

    public class BasementWall : FoundationWall
    {
        public BasementWallMeasurements Measurements { get; set; } = new BasementWallMeasurements();
    }

    /// <summary>Wall Height and its Depth below grade, in m.</summary>
    public class FoundationWallMeasurements
    {
        public decimal Height { get; set; }

        public decimal Depth { get; set; }
    }

    /// <summary>Adds the height (m) of the framed pony wall on top of the foundation wall.</summary>
    public class BasementWallMeasurements : FoundationWallMeasurements
    {
        public decimal PonyWallHeight { get; set; }
    }

    /// <summary>Interior and exterior insulation added to a basement or walkout wall, and its pony wall construction.</summary>
    public class FoundationWallConstruction
    {
        public CodeDescriptionAndComposite InteriorAddedInsulation { get; set; } = new CodeDescriptionAndComposite();

        public CodeDescriptionAndComposite ExteriorAddedInsulation { get; set; } = new CodeDescriptionAndComposite();

        public CodeDescriptionAndComposite PonyWallType { get; set; } = new CodeDescriptionAndComposite();
    }

    /// <summary>Skirt and thermal break insulation at the edge of a crawlspace or slab, RSI.</summary>
    public class FoundationWallRValues
    {
        public decimal Skirt { get; set; }

        public decimal ThermalBreak { get; set; }
    }

    public class CrawlspaceWall
    {
        public FoundationWallMeasurements Measurements { get; set; } = new FoundationWallMeasurements();

        public CrawlspaceWallConstruction Construction { get; set; } = new CrawlspaceWallConstruction();

        public FoundationWallRValues RValues { get; set; } = new FoundationWallRValues();
    }

    public class CrawlspaceWallConstruction
    {
        public CodeDescriptionAndComposite Type { get; set; } = new CodeDescriptionAndComposite();
    }

    public class SlabWall
    {
        public FoundationWallRValues RValues { get; set; } = new FoundationWallRValues();
    }
}
