// Stand-in for the host program's house model library (not available here): on-site generation (photovoltaic, wind, battery).
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents
{
    public class Generation : BaseComponent
    {
    }
}
