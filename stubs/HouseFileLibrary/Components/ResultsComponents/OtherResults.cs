// Stand-in for the host program's house model library (not available here): the other figures of a
// result set (gross envelope areas, design heat loss and heat gain rates).
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public class OtherResults
    {
        public GrossAreas GrossArea { get; set; } = new GrossAreas();

        /// <summary>Heat loss rate at the heating design temperature, W.</summary>
        public decimal DesignHeatLossRate { get; set; }

        /// <summary>Heat gain rate at the cooling design temperature, W.</summary>
        public decimal DesignCoolLossRate { get; set; }
    }

    /// <summary>Gross areas of the envelope, m2.</summary>
    public class GrossAreas
    {
        public MainFloorsGrossArea MainFloors { get; set; } = new MainFloorsGrossArea();

        public FoundationGrossArea Basement { get; set; } = new FoundationGrossArea();

        public FoundationGrossArea Crawlspace { get; set; } = new FoundationGrossArea();

        /// <summary>Area of every surface that bounds the heated volume.</summary>
        public decimal BuildingSurfaceArea { get; set; }
    }

    public class MainFloorsGrossArea
    {
        /// <summary>Above-grade walls, windows and doors included.</summary>
        public decimal MainWalls { get; set; }
    }

    public class FoundationGrossArea
    {
        /// <summary>Floor headers of the foundations of this kind.</summary>
        public decimal FloorHeader { get; set; }
    }
}
