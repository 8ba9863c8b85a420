// Stand-in for the host program's house model library (not available here): the layers of a user-defined code.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent
{
    /// <summary>One layer of a user-defined code; Rank is its place in the code, from 1.</summary>
    [XmlInclude(typeof(WindowUserDefined))]
    [XmlInclude(typeof(UserDefinedBaseComponent))]
    public abstract class UserDefinedLayer
    {
        public int Rank { get; set; }
    }

    /// <summary>An opaque layer of a user-defined code, made of one material.</summary>
    public class UserDefinedBaseComponent : UserDefinedLayer
    {
        public UserDefinedMaterial Material { get; set; } = new UserDefinedMaterial();
    }

    /// <summary>The material of a layer: its category (wood, concrete, ...) and its type within that category.</summary>
    public class UserDefinedMaterial
    {
        public ResourceList Category { get; set; } = new ResourceList();

        public ResourceList Type { get; set; } = new ResourceList();
    }
}
