// Stand-in for the host program's house model library (not available here): the code list of window directions.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public class WindowDirections : ResourceList
    {
    }
}
