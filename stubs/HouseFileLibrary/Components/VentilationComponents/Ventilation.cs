// Stand-in for the host program's house model library (not available here): the ventilation of a house.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    public class Ventilation : BaseComponent
    {
    }
}
