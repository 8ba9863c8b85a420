// Stand-in for the host program's house model library (not available here): a window.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents
{
    public class Window : BaseComponent
    {
    }
}
