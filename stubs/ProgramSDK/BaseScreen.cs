// Stand-in for the host program's plug-in SDK (the real SDK is not available here):
// the base of a plug-in's options and results screens. The host fills in the house facts
// (units, region, building type, year built) before it binds the screen.
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    public class BaseScreen : UserControl
    {
        public static int currentYearBuilt;

        protected IProgram programInstance;
        private LanguageOptions currentLanguage = LanguageOptions.FromCurrentCulture();

        public unit_classes Units { get; set; }
        public string ClientRegion { get; set; }
        public SingleOrMulti BuildingType { get; set; }

        public LanguageOptions CurrentLanguage
        {
            get { return currentLanguage; }
            set { currentLanguage = value; }
        }

        /// <summary>Called by the host when the user switches language: the screen refreshes its texts.</summary>
        public void ChangeLanguage(LanguageOptions language)
        {
            currentLanguage = language;
            Thread.CurrentThread.CurrentUICulture = language.CultureInfo;
            OnLanguageChange();
        }

        public virtual void DataBind(IProgram programInstance)
        {
            this.programInstance = programInstance;
        }

        public virtual void OnKillFocus()
        {
        }

        protected virtual void OnLanguageChange()
        {
        }
    }
}
