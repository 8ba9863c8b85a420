// Stand-in for the host program (not available here): the windows in which the host shows a
// plug-in's options and results screens, with the host's language switch. With a screenshot
// folder, each tab of the screen is drawn to a PNG file and the window closes by itself.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ProgramSDK;

namespace ca.pelleria.gc.VELVARIX.Host
{
    public static class Screens
    {
        public static void ShowOptions(IProgram program, HouseFile house, RunSettings settings)
        {
            Show("options", program.EnglishName, settings, language =>
            {
                Thread.CurrentThread.CurrentUICulture = language.CultureInfo;
                program.CurrentLanguage = language;
                // The options screen reads its texts when it is made, so a language change makes it anew.
                var screen = program.OptionsScreen;
                Describe(screen, house);
                screen.CurrentLanguage = language;
                screen.DataBind(program);
                return screen;
            }, screen => screen.OnKillFocus());
        }

        public static void ShowResults(IProgram program, HouseFile house, RunSettings settings)
        {
            var screen = program.ResultsScreen;
            Describe(screen, house);
            Show("results", program.EnglishName, settings, language =>
            {
                program.CurrentLanguage = language;
                if (language != screen.CurrentLanguage)
                {
                    screen.ChangeLanguage(language);
                }
                return screen;
            }, null);
        }

        private static void Describe(BaseScreen screen, HouseFile house)
        {
            screen.Units = house.UiUnits == "Metric" ? unit_classes.Metric : unit_classes.Imperial;
            screen.ClientRegion = house.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory;
            screen.BuildingType = house.House.Specifications.BuildingType == building_types.MURB ? SingleOrMulti.MultipleDwelling : SingleOrMulti.SingleDwelling;
            BaseScreen.currentYearBuilt = (int)house.House.Specifications.YearBuilt.Value;
        }

        private static void Show(string name, string title, RunSettings settings, Func<LanguageOptions, BaseScreen> makeScreen, Action<BaseScreen> onClose)
        {
            var form = new Form { Text = title, Width = 1100, Height = 760 };
            var language = settings.Language;
            var switchButton = new Button { Dock = DockStyle.Bottom, Height = 30 };
            BaseScreen screen = null;
            Action place = () =>
            {
                if (screen != null)
                {
                    form.Controls.Remove(screen);
                }
                screen = makeScreen(language);
                screen.Dock = DockStyle.Fill;
                form.Controls.Add(screen);
                screen.BringToFront();
                switchButton.Text = language == LanguageOptions.French ? "English" : "Français";
            };
            switchButton.Click += (s, e) =>
            {
                language = language == LanguageOptions.French ? LanguageOptions.English : LanguageOptions.French;
                place();
            };
            form.Controls.Add(switchButton);
            place();
            form.FormClosing += (s, e) => onClose?.Invoke(screen);
            if (settings.ScreenshotFolder != null)
            {
                form.Shown += (s, e) =>
                {
                    Capture(form, screen, Path.Combine(settings.ScreenshotFolder, name + "-" + language));
                    switchButton.PerformClick();
                    Capture(form, screen, Path.Combine(settings.ScreenshotFolder, name + "-" + language));
                    switchButton.PerformClick();
                    form.Close();
                };
            }
            Application.Run(form);
        }

        /// <summary>Draws every tab of every tab control of the screen into its own PNG file.</summary>
        private static void Capture(Form form, Control screen, string prefix)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(prefix)));
            var tabControls = Descendants(screen).OfType<TabControl>().ToList();
            var pages = tabControls.SelectMany(t => t.TabPages.Cast<TabPage>().Select(p => Tuple.Create(t, p))).ToList();
            if (pages.Count == 0)
            {
                Save(form, prefix + ".png");
            }
            foreach (var page in pages)
            {
                page.Item1.SelectedTab = page.Item2;
                Save(form, prefix + "-" + page.Item2.Name + ".png");
            }
        }

        private static void Save(Form form, string path)
        {
            // Lets the window paint itself, then copies it from the (virtual) screen.
            for (var i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, form.ClientSize);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            Console.WriteLine("Screenshot " + path);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
