// Stand-in for the host program's house model library (not available here): the code lists that
// describe the house as a whole (house types, MURB house types, storeys).

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    /// <summary>
    /// House types of a single-dwelling file. The English names are the texts the results screen
    /// compares against (for example "Double/Semi-detached", "Row house, end unit").
    /// </summary>
    public class HouseTypes : ResourceList
    {
        public HouseTypes()
        {
        }

        private HouseTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static HouseTypes SingleDetached
        {
            get { return new HouseTypes("1", "Single detached", "Maison individuelle"); }
        }

        public static HouseTypes DoubleSemiDetached
        {
            get { return new HouseTypes("2", "Double/Semi-detached", "Maison jumelée"); }
        }

        public static HouseTypes DuplexNonMurb
        {
            get { return new HouseTypes("3", "Duplex (non-MURB)", "Duplex (non IRLM)"); }
        }

        public static HouseTypes TriplexNonMurb
        {
            get { return new HouseTypes("4", "Triplex (non-MURB)", "Triplex (non IRLM)"); }
        }

        public static HouseTypes ApartmentNonMurb
        {
            get { return new HouseTypes("5", "Apartment (non-MURB)", "Appartement (non IRLM)"); }
        }

        public static HouseTypes RowHouseEndUnit
        {
            get { return new HouseTypes("6", "Row house, end unit", "Maison en rangée, unité d'extrémité"); }
        }

        public static HouseTypes MobileHome
        {
            get { return new HouseTypes("7", "Mobile home", "Maison mobile"); }
        }

        public static HouseTypes RowHouseMiddleUnit
        {
            get { return new HouseTypes("8", "Row house, middle unit", "Maison en rangée, unité centrale"); }
        }
    }

    /// <summary>
    /// House types of a multi-unit residential building (MURB). They share the HouseType property
    /// with <see cref="HouseTypes"/>, so their codes continue after that list's codes and an
    /// entry of one list never equals an entry of the other.
    /// </summary>
    public class HouseTypesMurb : ResourceList
    {
        public HouseTypesMurb()
        {
        }

        private HouseTypesMurb(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static HouseTypesMurb DetachedDuplex
        {
            get { return new HouseTypesMurb("9", "Detached Duplex", "Duplex isolé"); }
        }

        public static HouseTypesMurb DetachedTriplex
        {
            get { return new HouseTypesMurb("10", "Detached Triplex", "Triplex isolé"); }
        }

        public static HouseTypesMurb AttachedDuplex
        {
            get { return new HouseTypesMurb("11", "Attached Duplex", "Duplex contigu"); }
        }

        public static HouseTypesMurb AttachedTriplex
        {
            get { return new HouseTypesMurb("12", "Attached Triplex", "Triplex contigu"); }
        }

        public static HouseTypesMurb Apartment
        {
            get { return new HouseTypesMurb("13", "Apartment", "Immeuble d'appartements"); }
        }

        public static HouseTypesMurb ApartmentRow
        {
            get { return new HouseTypesMurb("14", "Apartment Row", "Appartements en rangée"); }
        }
    }

    /// <summary>
    /// Number of storeys of the house. Codes: "1" one storey, "2" one and a half, "3" two, "4" two
    /// and a half, "5" three, "6" split level, "7" split entry or raised basement.
    /// </summary>
    public class HouseStoreys : ResourceList
    {
        public HouseStoreys()
        {
        }

        private HouseStoreys(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static HouseStoreys OneStorey
        {
            get { return new HouseStoreys("1", "One storey", "Un étage"); }
        }
    }
}
