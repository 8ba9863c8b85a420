// Stand-in for the host program's house model library (not available here): the base of the foundation components (basement, walkout, crawlspace, slab).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public abstract class Foundation : BaseComponent
    {
    }
}
