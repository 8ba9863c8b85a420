// Stand-in for the host program's house model library (not available here): the version stamp
// of a house file or plug-in document.
using System;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    [Serializable]
    public class HouseFileVersion : IComparable<HouseFileVersion>
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }
        public int Revision { get; set; }

        public HouseFileVersion()
        {
        }

        public HouseFileVersion(Version version)
        {
            Major = version.Major;
            Minor = version.Minor;
            Build = Math.Max(version.Build, 0);
            Revision = Math.Max(version.Revision, 0);
        }

        public static HouseFileVersion Parse(string text)
        {
            return new HouseFileVersion(System.Version.Parse(text));
        }

        public int CompareTo(HouseFileVersion other)
        {
            return new Version(Major, Minor, Build, Revision).CompareTo(new Version(other.Major, other.Minor, other.Build, other.Revision));
        }

        public static bool operator >(HouseFileVersion a, HouseFileVersion b)
        {
            return a.CompareTo(b) > 0;
        }

        public static bool operator <(HouseFileVersion a, HouseFileVersion b)
        {
            return a.CompareTo(b) < 0;
        }

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", Major, Minor, Build, Revision);
        }
    }
}
