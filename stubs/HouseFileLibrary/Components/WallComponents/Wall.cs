// Stand-in for the host program's house model library (not available here): an above-grade wall.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents
{
    public class Wall : BaseComponent
    {
    }
}
