// Stand-in for the host program's house model library (not available here): the file, client and
// weather information of a house file.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class ProgramInformation
    {
    }
}
