// Shared test helpers: the sample houses, the host's run sequence, a working folder for the
// .dat switches and a guard that closes (and records) any message box a run opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using ca.pelleria.gc.VELVARIX.Host;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ONrh;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    internal static class Support
    {
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            var dir = Path.GetDirectoryName(typeof(Support).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "OntarioReferenceHouse.slnx")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        /// <summary>A fresh copy of a sample house of the start.</summary>
        public static HouseFile Sample(string name = "Detached")
        {
            return HouseFile.Open(Path.Combine(Root, "stubs", "Host", "Samples", name + ".h2k"));
        }

        /// <summary>A new program with the options the house file holds, read as the host reads them.</summary>
        public static OnProgram Program(HouseFile house)
        {
            var program = new OnProgram { CurrentLanguage = LanguageOptions.English };
            Assert.True(program.OptionsFromXml(HouseFileVersion.Parse(house.Program.Version), house.Program.Options));
            return program;
        }

        /// <summary>The host's sequence after a clean Precheck; returns the calculated houses and the SOC house ProcessResults adds.</summary>
        public static List<HouseFile> Run(OnProgram program, HouseFile house)
        {
            HouseFile.Errors.Clear();
            using (var boxes = new BoxGuard())
            {
                Assert.Empty(program.Precheck(house).Select(e => e.English));
                var soc = program.GetStandardOperatingConditions(house);
                Engine.Simulate(soc);
                var houses = program.GetHousesToCalculate(soc);
                houses.ForEach(Engine.Simulate);
                Assert.True(program.ProcessResults(houses));
                Assert.Empty(HouseFile.Errors.Select(e => e.English));
                Assert.Empty(boxes.Texts);
                return houses;
            }
        }

        public static List<string> Codes(IEnumerable<HouseFile> houses)
        {
            return houses.Select(h => h.House.Code).ToList();
        }

        /// <summary>Runs action in an empty temporary working folder holding the given files.</summary>
        public static void InFolder(Action<string> action, params string[] files)
        {
            var previous = Environment.CurrentDirectory;
            var folder = Path.Combine(Path.GetTempPath(), "onrh-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Environment.CurrentDirectory = folder;
                foreach (var file in files)
                {
                    File.WriteAllText(Path.Combine(folder, file), string.Empty);
                }
                action(folder);
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Directory.Delete(folder, true);
            }
        }

        public static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public static T Find<T>(Control screen, string name) where T : Control
        {
            return All(screen).OfType<T>().Single(c => c.Name == name);
        }
    }

    /// <summary>
    /// Under Xvfb a message box waits forever: while the guard lives, a timer closes every message
    /// box that opens and keeps its text, so a test sees it instead of hanging.
    /// </summary>
    internal sealed class BoxGuard : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 100 };

        public BoxGuard()
        {
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
