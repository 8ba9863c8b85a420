// Stand-in for the host program's house model library (not available here): small enumerations
// shared by the host and plug-ins.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public enum unit_classes
    {
        Metric,
        Imperial
    }

    public enum SingleOrMulti
    {
        SingleDwelling,
        MultipleDwelling
    }

    public enum building_types
    {
    }

    public enum eConversionType
    {
    }

    public enum eUnitType
    {
    }
}
