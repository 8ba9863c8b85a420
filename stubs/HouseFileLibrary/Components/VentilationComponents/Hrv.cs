// Stand-in for the host program's house model library (not available here): a heat recovery ventilator.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    /// <summary>
    /// A heat (or energy) recovery ventilator: its sensible recovery efficiencies (percent) at two
    /// test temperatures (°C), the fan power (W) at each, and its ducts.
    /// </summary>
    public class Hrv : VentilatorObjects
    {
        public decimal FanPower2 { get; set; }

        public bool IsEnergyStar { get; set; }

        public bool IsHomeVentilatingInstituteCertified { get; set; }

        public decimal TemperatureCondition1 { get; set; }

        public decimal TemperatureCondition2 { get; set; }

        public decimal Efficiency1 { get; set; }

        public decimal Efficiency2 { get; set; }

        /// <summary>Preheater capacity in W.</summary>
        public decimal PreheaterCapacity { get; set; }

        /// <summary>Reduction of the ventilation at low temperature, in percent.</summary>
        public decimal LowTempVentReduction { get; set; }

        /// <summary>Cooling recovery efficiency in percent.</summary>
        public decimal CoolingEfficiency { get; set; }

        public HrvDucts HrvDucts { get; set; } = new HrvDucts();
    }

    public class HrvDucts
    {
        public HrvDuct Supply { get; set; } = new HrvDuct();

        public HrvDuct Exhaust { get; set; } = new HrvDuct();
    }

    /// <summary>A duct of an HRV: where it runs, what it is, its size (mm, m) and insulation (RSI).</summary>
    public class HrvDuct
    {
        public ResourceList Location { get; set; } = new ResourceList();

        public ResourceList Type { get; set; } = new ResourceList();

        public ResourceList Sealing { get; set; } = new ResourceList();

        public decimal Length { get; set; }

        public decimal Diameter { get; set; }

        public decimal Insulation { get; set; }
    }
}
