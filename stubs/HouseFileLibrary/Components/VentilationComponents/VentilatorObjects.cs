// Stand-in for the host program's house model library (not available here): a ventilator (fan) and a clothes dryer.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    /// <summary>A ventilator: its type, flows (L/s), fan power (W) and schedule. HRVs and dryers are ventilators too.</summary>
    public class VentilatorObjects : BaseComponent
    {
        public ResourceList VentilatorType { get; set; } = new ResourceList();

        public decimal SupplyFlowrate { get; set; }

        public decimal ExhaustFlowrate { get; set; }

        /// <summary>True when the host takes a default fan power instead of FanPower1.</summary>
        public bool IsDefaultFanpower { get; set; }

        public decimal FanPower1 { get; set; }

        /// <summary>How long the ventilator runs; a user-specified schedule carries its minutes per day in Value.</summary>
        public ResourceList OperationSchedule { get; set; } = new ResourceValueList();
    }

    /// <summary>A clothes dryer, which exhausts air while it runs.</summary>
    public class Dryer : VentilatorObjects
    {
        /// <summary>Where the dryer exhausts (outdoors or indoors).</summary>
        public ResourceList Exhaust { get; set; } = new ResourceList();
    }
}
