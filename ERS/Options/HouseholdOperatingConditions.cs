using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The household operating conditions tab: how the household actually runs the house. The
    /// defaults are typical values inside the ranges the options screen suggests.
    /// </summary>
    [Serializable]
    public class HouseholdOperatingConditions
    {
        public int NumberOfOccupants { get; set; } = 4;

        /// <summary>
        /// Months of the cooling season.
        /// </summary>
        public int CoolingSeasonMonths { get; set; } = 4;

        public bool IsClothesWasherEnergySaver { get; set; }
        public bool IsLightingEnergySaver { get; set; }
        public bool AreAppliancesEnergySaver { get; set; }

        public Thermostat Thermostat { get; set; } = new Thermostat();
    }

    /// <summary>
    /// Thermostat set points in °C. The Fahrenheit properties are what the options screen binds
    /// to for imperial display; they read and write the same °C values.
    /// </summary>
    [Serializable]
    public class Thermostat
    {
        public decimal HeatingDaytime { get; set; } = 21.0M;
        public decimal HeatingNighttime { get; set; } = 18.0M;
        public decimal Cooling { get; set; } = 25.0M;

        [XmlIgnore]
        public decimal HeatingDaytimeInFahrenheit
        {
            get { return ToFahrenheit(HeatingDaytime); }
            set { HeatingDaytime = ToCelsius(value); }
        }

        [XmlIgnore]
        public decimal HeatingNighttimeInFahrenheit
        {
            get { return ToFahrenheit(HeatingNighttime); }
            set { HeatingNighttime = ToCelsius(value); }
        }

        [XmlIgnore]
        public decimal CoolingInFahrenheit
        {
            get { return ToFahrenheit(Cooling); }
            set { Cooling = ToCelsius(value); }
        }

        /// <summary>
        /// Rounded to two decimals, so a value typed in °F reads back as typed although the °C
        /// value it was stored as repeats: 70 °F is kept as 21.111... °C.
        /// </summary>
        private static decimal ToFahrenheit(decimal celsius)
        {
            return Math.Round(celsius * 9 / 5 + 32, 2);
        }

        private static decimal ToCelsius(decimal fahrenheit)
        {
            return (fahrenheit - 32) * 5 / 9;
        }
    }
}
