// Stand-in for the host program's house model library (not available here): the house itself,
// its code, labels and specifications, and its top-level components.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class House
    {
        /// <summary>Which variant of the house this is ("UserHouse", "SOC", "HOC", "Reference", ...).</summary>
        public string Code { get; set; }

        public Labels Labels { get; set; } = new Labels();

        public Specifications Specifications { get; set; } = new Specifications();

        public List<BaseComponent> Components { get; set; } = new List<BaseComponent>();
    }

    public class Labels
    {
        public string English { get; set; } = string.Empty;
        public string French { get; set; } = string.Empty;
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents
{
    /// <summary>What the house is: building and house type, storeys, plan shape, units, floor areas, year built.</summary>
    [XmlType("HouseSpecifications")]
    public class Specifications
    {
        public building_types BuildingType { get; set; }

        /// <summary>
        /// The building type as the house file writes it: the name of the BuildingType member
        /// that is not an [XmlIgnore] alias.
        /// </summary>
        [XmlIgnore]
        public string BuildingTypeXml
        {
            get
            {
                FieldInfo member = typeof(building_types).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(f => (building_types)f.GetValue(null) == BuildingType && !f.IsDefined(typeof(XmlIgnoreAttribute), false));
                return member == null ? BuildingType.ToString() : member.Name;
            }
        }

        public ResourceList HouseType { get; set; } = new ResourceList();

        public ResourceList Storeys { get; set; } = new ResourceList();

        public ResourceList PlanShape { get; set; } = new ResourceList();

        /// <summary>Year of construction: its range code, and the year in Value.</summary>
        public ResourceValueList YearBuilt { get; set; } = new ResourceValueList();

        public NumberOf NumberOf { get; set; } = new NumberOf();

        public HeatedFloorArea HeatedFloorArea { get; set; } = new HeatedFloorArea();

        /// <summary>True when the house is within the scope of the National Building Code compliance path.</summary>
        public bool EligibleForNBC { get; set; }
    }

    /// <summary>Unit and storey counts of a multi-unit building.</summary>
    public class NumberOf
    {
        public uint DwellingUnits { get; set; } = 1;

        public uint NonResUnits { get; set; }

        public uint UnitsVisited { get; set; }

        public uint StoreysInBuilding { get; set; } = 1;
    }

    /// <summary>Heated floor areas in m².</summary>
    public class HeatedFloorArea
    {
        public decimal AboveGrade { get; set; }

        public decimal BelowGrade { get; set; }

        public decimal NonResUnits { get; set; }

        public decimal CommonSpace { get; set; }
    }
}
