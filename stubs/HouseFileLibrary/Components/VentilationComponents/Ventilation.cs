// Stand-in for the host program's house model library (not available here): the ventilation of a house.
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    /// <summary>
    /// The ventilation component: the whole-house ventilators (HRVs, utility fans ...) that
    /// ventilate the house continuously, and the supplemental ventilators (dryer, range hood,
    /// bathroom fans ...).
    /// </summary>
    public class Ventilation : BaseComponent
    {
        public VentilationRequirements Requirements { get; set; } = new VentilationRequirements();

        public List<VentilatorObjects> WholeHouseVentilatorList { get; set; } = new List<VentilatorObjects>();

        public List<VentilatorObjects> SupplementalVentilatorList { get; set; } = new List<VentilatorObjects>();

        public VentilationSupplyAndExhaust SupplyAndExhaust { get; set; } = new VentilationSupplyAndExhaust();
    }

    public class VentilationRequirements
    {
        /// <summary>Which requirement the ventilation is sized to.</summary>
        public ResourceList Use { get; set; } = new ResourceList();
    }

    public class VentilationSupplyAndExhaust
    {
        /// <summary>How long the whole-house ventilators run; a user-specified schedule carries its minutes per day in Value.</summary>
        public ResourceList OperationSchedule { get; set; } = new ResourceValueList();

        /// <summary>HVI-certified HRVs/ERVs in the units of a multi-unit building.</summary>
        public int HviHrvErvInMurb { get; set; }
    }
}
