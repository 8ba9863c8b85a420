// Stand-in for the host program's house model library (not available here): the thermostat set points of a house.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.TemperaturesComponents
{
    /// <summary>The set points (°C) of the main floors, the basement and the crawlspace.</summary>
    public class Temperatures : BaseComponent
    {
        public MainFloorsTemperatures MainFloors { get; set; } = new MainFloorsTemperatures();

        public BasementTemperatures Basement { get; set; } = new BasementTemperatures();

        public CrawlspaceTemperatures Crawlspace { get; set; } = new CrawlspaceTemperatures();
    }

    public class MainFloorsTemperatures
    {
        public decimal DaytimeHeatingSetPoint { get; set; }

        public decimal NighttimeHeatingSetPoint { get; set; }

        public decimal CoolingSetPoint { get; set; }
    }

    public class BasementTemperatures
    {
        public decimal HeatingSetPoint { get; set; }

        /// <summary>True when the basement is a separate dwelling unit.</summary>
        public bool BasementUnit { get; set; }
    }

    public class CrawlspaceTemperatures
    {
        public bool Heated { get; set; }
    }
}
