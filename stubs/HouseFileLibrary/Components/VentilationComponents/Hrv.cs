// Stand-in for the host program's house model library (not available here): a heat recovery ventilator.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    public class Hrv
    {
    }
}
