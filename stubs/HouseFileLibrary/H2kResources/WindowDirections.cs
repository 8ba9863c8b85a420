// Stand-in for the host program's house model library (not available here): the code list of window directions.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    /// <summary>
    /// The direction a window faces. The eight compass points run from south ("1") through east
    /// ("3"), north ("5") and west ("7"); the points between them take the even codes.
    /// </summary>
    public class WindowDirections : ResourceList
    {
        public WindowDirections()
        {
        }

        private WindowDirections(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static WindowDirections South
        {
            get { return new WindowDirections("1", "South", "Sud"); }
        }

        public static WindowDirections East
        {
            get { return new WindowDirections("3", "East", "Est"); }
        }

        public static WindowDirections North
        {
            get { return new WindowDirections("5", "North", "Nord"); }
        }

        public static WindowDirections West
        {
            get { return new WindowDirections("7", "West", "Ouest"); }
        }
    }
}
