// Stand-in for the host program's house model library (not available here): the critical-month air change figures of a result set.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public class AirQuality
    {
    }
}
