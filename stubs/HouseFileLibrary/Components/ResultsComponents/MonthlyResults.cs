// Stand-in for the host program's house model library (not available here): the monthly part of a
// result set and the twelve-month series it is made of.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public class MonthlyResults
    {
        public MonthlyLoad Load { get; set; } = new MonthlyLoad();

        /// <summary>Energy supplied by the solar domestic hot water system, GJ per month.</summary>
        public MonthlyData SolarHotWaterEnergyContribution { get; set; } = new MonthlyData();

        public AirChangeRates AirChangeRate { get; set; } = new AirChangeRates();
    }

    public class MonthlyLoad
    {
        /// <summary>Photovoltaic energy produced, GJ per month.</summary>
        public MonthlyData PhotoVoltaicAvailable { get; set; } = new MonthlyData();

        /// <summary>Photovoltaic energy used by the house, GJ per month.</summary>
        public MonthlyData PhotoVoltaicUtilized { get; set; } = new MonthlyData();
    }

    /// <summary>Air changes per hour, month by month.</summary>
    public class AirChangeRates
    {
        /// <summary>Natural infiltration and mechanical ventilation together.</summary>
        public MonthlyData Total { get; set; } = new MonthlyData();

        /// <summary>Natural infiltration alone.</summary>
        public MonthlyData Natural { get; set; } = new MonthlyData();
    }

    /// <summary>One value per month, January (0) to December (11).</summary>
    public class MonthlyData
    {
        public decimal[] Months { get; set; } = new decimal[12];

        public decimal this[int month]
        {
            get { return Months[month]; }
            set { Months[month] = value; }
        }

        /// <summary>The year's figure: the sum of the twelve months.</summary>
        public decimal Annual
        {
            get
            {
                decimal sum = 0;
                foreach (var value in Months)
                {
                    sum += value;
                }
                return sum;
            }
        }
    }
}
