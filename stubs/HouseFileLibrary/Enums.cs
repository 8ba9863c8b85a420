// Stand-in for the host program's house model library (not available here): small enumerations
// shared by the host and plug-ins.
using System.Xml.Serialization;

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

    /// <summary>
    /// The three kinds of building a house file describes: 0 a house (one dwelling), 1 one unit of
    /// a multi-unit residential building (MURB), 2 a whole MURB. The plug-in's files name each
    /// value in several ways; every alias has the value of its kind, and only the first name of
    /// each kind is written as XML.
    /// </summary>
    public enum building_types
    {
        House = 0,
        [XmlIgnore] SingleDetached = 0,
        [XmlIgnore] Houses = 0,
        [XmlIgnore] DetachedHousing = 0,
        [XmlIgnore] detached_house = 0,
        [XmlIgnore] Detached = 0,
        [XmlIgnore] SD = 0,

        SemiDetached = 1,
        [XmlIgnore] Row = 1,
        [XmlIgnore] Duplex = 1,
        [XmlIgnore] HighRise = 1,
        [XmlIgnore] ST = 1,

        MURB = 2,
        [XmlIgnore] MultiUnitResidentialBuilding = 2,
        [XmlIgnore] multi_unit_residential_building = 2,
        [XmlIgnore] MultiUnitWholeBuilding = 2,
        [XmlIgnore] WholeMURB = 2,
        [XmlIgnore] Multi = 2,
        [XmlIgnore] MF = 2
    }

    /// <summary>
    /// The quantity a value converted by <see cref="Conversions"/> measures, and the unit it is
    /// given in.
    /// </summary>
    public enum eConversionType
    {
        /// <summary>A temperature difference in °C.</summary>
        TemperatureCelsiusVariation,

        /// <summary>A temperature in °C, such as a setpoint.</summary>
        TemperatureCelsius,

        /// <summary>An energy in kWh.</summary>
        ENERGY_FROM_KILO_WATT_HOUR,

        /// <summary>An energy shown in imperial units (MBtu), converted back: the inverse of the GJ to MBtu conversion.</summary>
        EnergyInverse
    }

    /// <summary>The unit a value is converted into by <see cref="Conversions"/>.</summary>
    public enum eUnitType
    {
        /// <summary>The metric unit of the quantity: °C, GJ.</summary>
        Metric,

        /// <summary>The imperial unit of the quantity: °F, MBtu (million Btu).</summary>
        Imperial,

        /// <summary>Energy in GJ.</summary>
        ExpEnergyGJ
    }
}
