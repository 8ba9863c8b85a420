// Stand-in for the host program's plug-in SDK (the real SDK is not available here):
// the base class a plug-in derives from, with XmlSerializer helpers for its documents.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public abstract class BaseProgram : IProgram
    {
        protected LanguageOptions currentLanguage = LanguageOptions.FromCurrentCulture();

        public LanguageOptions CurrentLanguage
        {
            get { return currentLanguage; }
            set { currentLanguage = value; }
        }

        public abstract string EnglishName { get; }
        public abstract string FrenchName { get; }
        public abstract HouseFileVersion Version { get; }
        public abstract BaseOptions Options { get; set; }
        public abstract BaseScreen OptionsScreen { get; }
        public abstract BaseScreen ResultsScreen { get; }
        public abstract IProgram CreateInstance();
        public virtual void SetParameter(string name, string value) { }
        public abstract List<HouseFileError> Precheck(HouseFile houseToCheck);
        public abstract HouseFile GetStandardOperatingConditions(HouseFile userHouse);
        public abstract List<HouseFile> GetHousesToCalculate(HouseFile socHouseWithResults);
        public abstract bool ProcessResults(List<HouseFile> resultHouses);
        public abstract bool OptionsFromXml(HouseFileVersion fileVersion, XElement optionsXml, bool skipVersionCheck = false);
        public abstract bool ResultsFromXml(HouseFileVersion fileVersion, XElement resultsXml, bool skipVersionCheck = false);
        public abstract XElement OptionsToXml();
        public abstract XElement ResultsToXml();

        protected XElement ClassToXml(object value)
        {
            var writer = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(writer, value);
            return XElement.Parse(writer.ToString());
        }

        /// <summary>Returns null when the element does not map to T.</summary>
        protected T XmlToClass<T>(XElement element) where T : class
        {
            try
            {
                using (var reader = element.CreateReader())
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
        }
    }
}
