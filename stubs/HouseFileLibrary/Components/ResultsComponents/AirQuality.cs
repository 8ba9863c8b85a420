// Stand-in for the host program's house model library (not available here): the critical-month air change figures of a result set.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public class AirQuality
    {
        /// <summary>Natural air change rate (ACH) in the critical month.</summary>
        public decimal criticalMonthNatural { get; set; }

        /// <summary>Lowest total air change rate (ACH) of the heating-season months.</summary>
        public decimal criticalMonthTotal { get; set; }

        /// <summary>Total air flow in the critical month, L/s.</summary>
        public decimal Qtot { get; set; }
    }
}
