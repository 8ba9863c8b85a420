// Stand-in for the host program's house model library (not available here): the natural air infiltration (air tightness) of a house.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents
{
    public class NaturalAirInfiltration : BaseComponent
    {
    }
}
