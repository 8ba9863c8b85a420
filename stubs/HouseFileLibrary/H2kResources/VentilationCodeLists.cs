// Stand-in for the host program's house model library (not available here): the code lists of
// ventilation (ventilator types, operation schedules, ventilation use, dryer exhaust, HRV ducts).

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    /// <summary>Kind of ventilator. Code "1" is an HRV or ERV, the only kind that is an Hrv component.</summary>
    public class VentilatorTypes : ResourceList
    {
        public VentilatorTypes()
        {
        }

        private VentilatorTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static VentilatorTypes HrvErv
        {
            get { return new VentilatorTypes("1", "HRV/ERV", "VRC/VRE"); }
        }

        public static VentilatorTypes Utility
        {
            get { return new VentilatorTypes("2", "Utility", "Usage général"); }
        }

        public static VentilatorTypes Bathroom
        {
            get { return new VentilatorTypes("3", "Bathroom", "Salle de bains"); }
        }

        public static VentilatorTypes RangeHood
        {
            get { return new VentilatorTypes("4", "Range hood", "Hotte de cuisinière"); }
        }

        public static VentilatorTypes Dryer
        {
            get { return new VentilatorTypes("5", "Dryer", "Sécheuse"); }
        }
    }

    /// <summary>How long a fan runs each day; Value holds the minutes per day.</summary>
    public class OperationSchedules : ResourceValueList
    {
        public OperationSchedules()
        {
        }

        private OperationSchedules(string code, string english, string french, decimal minutesPerDay)
            : base(code, english, french, minutesPerDay)
        {
        }

        public static OperationSchedules Continuous
        {
            get { return new OperationSchedules("1", "Continuous", "Continu", 24 * 60); }
        }

        public static OperationSchedules FourHundredEightyMinsPerDay
        {
            get { return new OperationSchedules("2", "480 min/day", "480 min/jour", 480); }
        }

        public static OperationSchedules SeventyTwoMinsPerDay
        {
            get { return new OperationSchedules("3", "72 min/day", "72 min/jour", 72); }
        }

        /// <summary>A schedule the user enters; Value starts at 0 and is set by the caller.</summary>
        public static OperationSchedules UserSpecified
        {
            get { return new OperationSchedules("4", "User specified", "Défini par l'utilisateur", 0); }
        }
    }

    /// <summary>The ventilation requirement the house's ventilation is checked against.</summary>
    public class VentilationUses : ResourceList
    {
        public VentilationUses()
        {
        }

        private VentilationUses(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static VentilationUses NotApplicable
        {
            get { return new VentilationUses("1", "Not applicable", "Sans objet"); }
        }
    }

    /// <summary>Where a clothes dryer exhausts its air.</summary>
    public class ExhaustLocationOptions : ResourceList
    {
        public ExhaustLocationOptions()
        {
        }

        private ExhaustLocationOptions(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static ExhaustLocationOptions Outdoors
        {
            get { return new ExhaustLocationOptions("1", "Outdoors", "À l'extérieur"); }
        }
    }

    /// <summary>Where an HRV duct runs.</summary>
    public class DuctLocations : ResourceList
    {
        public DuctLocations()
        {
        }

        private DuctLocations(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DuctLocations MainFloor
        {
            get { return new DuctLocations("1", "Main floor", "Étage principal"); }
        }
    }

    /// <summary>How tightly an HRV duct's joints are sealed.</summary>
    public class DuctSealingCharacteristics : ResourceList
    {
        public DuctSealingCharacteristics()
        {
        }

        private DuctSealingCharacteristics(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DuctSealingCharacteristics Sealed
        {
            get { return new DuctSealingCharacteristics("1", "Sealed", "Scellé"); }
        }
    }

    /// <summary>Construction of an HRV duct.</summary>
    public class DuctTypes : ResourceList
    {
        public DuctTypes()
        {
        }

        private DuctTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DuctTypes Flexible
        {
            get { return new DuctTypes("1", "Flexible", "Flexible"); }
        }
    }
}
