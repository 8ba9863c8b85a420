// Stand-in for the host program's house model library (not available here): a ceiling (attic, flat, cathedral or scissor roof).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents
{
    public class Ceiling : BaseComponent
    {
    }
}
