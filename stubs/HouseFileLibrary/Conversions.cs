// Stand-in for the host program's house model library (not available here): unit conversions with true factors.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public static class Conversions
    {
    }
}
