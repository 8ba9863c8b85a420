// Stand-in for the host program's house model library (not available here): the natural air infiltration (air tightness) of a house.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents
{
    /// <summary>The air tightness of a house: how it was tested and the result.</summary>
    public class NaturalAirInfiltration : BaseComponent
    {
        public InfiltrationSpecifications Specifications { get; set; } = new InfiltrationSpecifications();
    }

    public class InfiltrationSpecifications
    {
        public InfiltrationHouse House { get; set; } = new InfiltrationHouse();

        public BlowerTest BlowerTest { get; set; } = new BlowerTest();

        public CommonSurfaceArea CommonSurfaceArea { get; set; } = new CommonSurfaceArea();
    }

    public class InfiltrationHouse
    {
        /// <summary>Volume of the house in m³.</summary>
        public decimal Volume { get; set; }

        /// <summary>How the air tightness was established ("x": a blower door test).</summary>
        public ResourceList AirTightnessTest { get; set; } = new ResourceList();
    }

    /// <summary>The blower door test.</summary>
    public class BlowerTest
    {
        /// <summary>Air changes per hour at 50 Pa.</summary>
        public decimal AirChangeRate { get; set; }

        /// <summary>Equivalent leakage area in cm².</summary>
        public decimal LeakageArea { get; set; }

        /// <summary>Tested to the CGSB standard (otherwise as operated).</summary>
        public bool IsCgsbTest { get; set; }

        /// <summary>True when the host calculates the results from the test data.</summary>
        public bool isCalculated { get; set; }

        /// <summary>True when the user entered the test data.</summary>
        public bool AirLeakageTestData { get; set; }

        /// <summary>1 for a guarded test of one unit of a multi-unit building, else 0.</summary>
        public decimal Guarded { get; set; }
    }

    public class CommonSurfaceArea
    {
        /// <summary>Surface shared with adjacent units, in m².</summary>
        public decimal SurfaceArea { get; set; }
    }
}
