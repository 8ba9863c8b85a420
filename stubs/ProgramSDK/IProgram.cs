// Stand-in for the host program's plug-in SDK (the real SDK is not available here):
// the contract the host calls on every plug-in it loads through MEF.
using System.Collections.Generic;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public interface IProgram
    {
        string EnglishName { get; }
        string FrenchName { get; }
        HouseFileVersion Version { get; }
        LanguageOptions CurrentLanguage { get; set; }
        BaseOptions Options { get; set; }
        BaseScreen OptionsScreen { get; }
        BaseScreen ResultsScreen { get; }
        IProgram CreateInstance();
        void SetParameter(string name, string value);
        List<HouseFileError> Precheck(HouseFile houseToCheck);
        HouseFile GetStandardOperatingConditions(HouseFile userHouse);
        List<HouseFile> GetHousesToCalculate(HouseFile socHouseWithResults);
        bool ProcessResults(List<HouseFile> resultHouses);
        bool OptionsFromXml(HouseFileVersion fileVersion, XElement optionsXml, bool skipVersionCheck = false);
        bool ResultsFromXml(HouseFileVersion fileVersion, XElement resultsXml, bool skipVersionCheck = false);
        XElement OptionsToXml();
        XElement ResultsToXml();
    }
}
