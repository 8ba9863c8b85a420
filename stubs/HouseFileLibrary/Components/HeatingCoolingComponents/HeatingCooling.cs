// Stand-in for the host program's house model library (not available here): the heating and cooling systems of a house.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents
{
    public class HeatingCooling : BaseComponent
    {
    }
}
