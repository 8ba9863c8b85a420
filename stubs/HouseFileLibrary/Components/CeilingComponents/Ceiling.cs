// Stand-in for the host program's house model library (not available here): a ceiling (attic, flat, cathedral or scissor roof).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents
{
    /// <summary>A ceiling; its children are its skylights.</summary>
    public class Ceiling : BaseComponent
    {
        public CeilingConstruction Construction { get; set; } = new CeilingConstruction();

        public CeilingMeasurements Measurements { get; set; } = new CeilingMeasurements();
    }

    public class CeilingConstruction
    {
        /// <summary>The kind of ceiling (attic gable, attic hip, cathedral, flat, scissor).</summary>
        public ResourceList Type { get; set; } = new ResourceList();

        /// <summary>The ceiling's construction code.</summary>
        public CodeReference CeilingType { get; set; } = new CodeReference();
    }

    /// <summary>Area in m², heel height in m.</summary>
    public class CeilingMeasurements
    {
        public decimal Area { get; set; }

        public decimal HeelHeight { get; set; }
    }
}
