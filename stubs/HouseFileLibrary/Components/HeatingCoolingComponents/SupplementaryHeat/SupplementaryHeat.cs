// Stand-in for the host program's house model library (not available here): a supplementary heating system.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat
{
    public class SupplementaryHeat
    {
    }
}
