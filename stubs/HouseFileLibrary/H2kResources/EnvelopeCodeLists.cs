// Stand-in for the host program's house model library (not available here): the code lists of
// the building envelope (ceiling and door types, window tilts, wall directions, crawl space
// ventilation).

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    /// <summary>Construction type of a ceiling: attics under a gable or hip roof, or a roof that is the ceiling.</summary>
    public class CeilingTypes : ResourceList
    {
        public CeilingTypes()
        {
        }

        private CeilingTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static CeilingTypes AtticGable
        {
            get { return new CeilingTypes("1", "Attic/gable", "Combles/pignon"); }
        }

        public static CeilingTypes AtticHip
        {
            get { return new CeilingTypes("2", "Attic/hip", "Combles/croupe"); }
        }

        public static CeilingTypes Cathedral
        {
            get { return new CeilingTypes("3", "Cathedral", "Cathédrale"); }
        }

        public static CeilingTypes Flat
        {
            get { return new CeilingTypes("4", "Flat", "Plat"); }
        }

        public static CeilingTypes Scissor
        {
            get { return new CeilingTypes("5", "Scissor", "En ciseaux"); }
        }
    }

    /// <summary>Door type; the user-specified entry carries the door's RSI (m²K/W) in Value.</summary>
    public class DoorTypes : ResourceValueList
    {
        public DoorTypes()
        {
        }

        private DoorTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DoorTypes UserSpecified
        {
            get { return new DoorTypes("1", "User specified", "Défini par l'utilisateur"); }
        }
    }

    /// <summary>Tilt of a window from the horizontal; Value holds the angle in degrees.</summary>
    public class WindowTilts : ResourceValueList
    {
        public WindowTilts()
        {
        }

        private WindowTilts(string code, string english, string french, decimal degrees)
            : base(code, english, french, degrees)
        {
        }

        public static WindowTilts Vertical
        {
            get { return new WindowTilts("1", "Vertical", "Verticale", 90); }
        }

        /// <summary>A tilt the user enters; Value starts at 0 and is set by the caller.</summary>
        public static WindowTilts UserSpecified
        {
            get { return new WindowTilts("2", "User specified", "Défini par l'utilisateur", 0); }
        }
    }

    /// <summary>
    /// The direction a wall faces: the compass points of <see cref="WindowDirections"/>, or "0"
    /// when the wall has no single direction.
    /// </summary>
    public class WallDirections : ResourceList
    {
        public WallDirections()
        {
        }

        private WallDirections(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static WallDirections NotApplicable
        {
            get { return new WallDirections("0", "Not applicable", "Sans objet"); }
        }
    }

    /// <summary>How a crawl space is ventilated: open to the outside, vented or closed.</summary>
    public class VentilationTypes : ResourceList
    {
        public VentilationTypes()
        {
        }

        private VentilationTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static VentilationTypes Open
        {
            get { return new VentilationTypes("1", "Open", "Ouvert"); }
        }
    }
}
