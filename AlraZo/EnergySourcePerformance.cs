namespace ca.pelleria.gc.VELVARIX.AlraZo
{
    /// <summary>
    /// The performance of one energy source in a SourcesOfEnergy breakdown. EquivalentUnits is the
    /// annual consumption of that source in its own billing unit (kWh of electricity, m³ of natural
    /// gas, litres of oil or propane, and so on).
    /// </summary>
    public class EnergySourcePerformance
    {
        public decimal EquivalentUnits { get; set; }

        /// <summary>The same consumption (or production) as energy, MJ.</summary>
        public decimal MegaJoules { get; set; }

        public EnergySourcePerformance()
        {
            EquivalentUnits = 0;
        }
    }
}
