// Stand-in for the host program's house model library (not available here): on-site generation (photovoltaic, wind, battery).

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents
{
    /// <summary>On-site electricity generation; a source the house does not have is null.</summary>
    public class Generation : BaseComponent
    {
        /// <summary>Installed photovoltaic capacity in kW.</summary>
        public decimal? PhotovoltaicCapacity { get; set; }

        /// <summary>Annual contribution of wind energy in kWh.</summary>
        public decimal? WindEnergyContribution { get; set; }

        public bool BatteryStorage { get; set; }
    }
}
