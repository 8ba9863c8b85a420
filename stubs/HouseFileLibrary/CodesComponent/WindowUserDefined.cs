// Stand-in for the host program's house model library (not available here): a user-defined window code.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent
{
    public class WindowUserDefined
    {
    }
}
