// Stand-in for the host program's house model library (not available here): the domestic hot
// water of a house (primary and secondary systems).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents
{
    public class HotWater : BaseComponent
    {
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents
{
    /// <summary>One hot water system (the primary or the secondary).</summary>
    public class HotWaterComponent
    {
    }
}
