/*
 * Holds per-source energy performance results and running totals for one calculation, plus a small
 * area-and-RSI pair for pony walls. The SourcesOfEnergy constructor gives every
 * EnergySourcePerformance property its own new instance and sets each decimal total to zero.
 * Callers can therefore read or add to any member straight after construction without a null
 * check. PonyWall is a plain value holder with a zeroed default and a two-argument constructor.
 */
using System.Windows.Forms;

namespace ca.pelleria.gc.VELVARIX.AlraZo
{
    public class SourcesOfEnergy
    {
        public EnergySourcePerformance Electricity { get; set; }
        public EnergySourcePerformance NaturalGas { get; set; }
        public EnergySourcePerformance Propane { get; set; }
        public EnergySourcePerformance Oil { get; set; }
        public EnergySourcePerformance Wood { get; set; }
        //Pv capacity and utilized
        public EnergySourcePerformance PhotoVoltaicAvailable { get; set; }
        public EnergySourcePerformance PhotoVoltaicUtilized { get; set; }
        //Wind electric capacity factor and utilized
        public EnergySourcePerformance WindAvailable { get; set; }
        public EnergySourcePerformance WindUtilized { get; set; }
        public EnergySourcePerformance SolarWaterHeating { get; set; }
        public EnergySourcePerformance Wind { get; set; }
        public EnergySourcePerformance RenewableElectricity { get; set; }
        public EnergySourcePerformance RenewableProduction { get; set; }
        public decimal TotalEnergyConsumptionMJ { get; set; }
        public decimal TotalEnergyConsumptionGHG { get; set; }
        public decimal Rating { get; set; }
        public decimal EnergyIntensity { get; set; }
        public decimal GHG { get; set; }
        /// <summary>
        /// Each source gets a separate EnergySourcePerformance object; if two properties shared one
        /// object, an update to one source would also show under the other. The zero assignments
        /// equal the decimal default but make the starting totals explicit.
        /// </summary>
        public SourcesOfEnergy()
        {
            Electricity = new EnergySourcePerformance();
            NaturalGas = new EnergySourcePerformance();
            Propane = new EnergySourcePerformance();
            Oil = new EnergySourcePerformance();
            Wood = new EnergySourcePerformance();
            PhotoVoltaicAvailable = new EnergySourcePerformance();
            PhotoVoltaicUtilized = new EnergySourcePerformance();
            WindAvailable = new EnergySourcePerformance();
            WindUtilized = new EnergySourcePerformance();
            SolarWaterHeating = new EnergySourcePerformance();
            Wind = new EnergySourcePerformance();
            RenewableElectricity = new EnergySourcePerformance();
            RenewableProduction = new EnergySourcePerformance();
            TotalEnergyConsumptionMJ = 0;
            TotalEnergyConsumptionGHG = 0;
            Rating = 0;
            EnergyIntensity = 0;
            GHG = 0;
        }
    }

    public class PonyWall
    {
        /// <summary>
        /// Public fields rather than properties, so callers set them directly.
        /// </summary>
        public decimal Area;
        public decimal RSI;

        public PonyWall()
        {
            Area = 0;
            RSI = 0;
        }
        /// <summary>
        /// Stores both values exactly as given, with no range check, so a zero or negative RSI
        /// passes through unchanged.
        /// </summary>
        public PonyWall(decimal AreaValue, decimal RSIValue)
        {
            Area = AreaValue;
            RSI = RSIValue;
        }
    }
}
