// Stand-in for the host program (not available here). It does the host's part of a run and no
// more: it loads the plug-in assembly through MEF, opens a house file and runs the plug-in's
// sequence (Precheck, standard operating conditions, simulation, houses to calculate, simulation
// of each, ProcessResults), then shows the results screen or, headless, prints the results.
//
// Host <plug-in.dll> <house file> [--options] [--lang en|fr] [--param "name=value"]...
//      [--headless] [--save <house file>] [--screenshot <folder>]
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ProgramSDK;

namespace ca.pelleria.gc.VELVARIX.Host
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Host <plug-in.dll> <house file> [--options] [--lang en|fr] [--param \"name=value\"]... [--headless] [--save <house file>] [--screenshot <folder>]");
                return 2;
            }
            var settings = new RunSettings(args);
            Thread.CurrentThread.CurrentUICulture = settings.Language.CultureInfo;
            var programs = LoadPrograms(args[0]);
            if (programs.Count == 0)
            {
                Console.WriteLine("No program found in " + args[0]);
                return 1;
            }
            foreach (var found in programs)
            {
                Console.WriteLine("Program: {0} / {1}, version {2}", found.EnglishName, found.FrenchName, found.Version);
            }
            var program = programs[0].CreateInstance();
            return new Run(program, settings).Execute(args[1]) ? 0 : 1;
        }

        public static List<IProgram> LoadPrograms(string assemblyPath)
        {
            // The plug-in's own dependencies are found beside it.
            var folder = Path.GetDirectoryName(Path.GetFullPath(assemblyPath));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var candidate = Path.Combine(folder, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? System.Reflection.Assembly.LoadFrom(candidate) : null;
            };
            var catalog = new AssemblyCatalog(Path.GetFullPath(assemblyPath));
            var container = new CompositionContainer(catalog);
            return container.GetExportedValues<IProgram>().ToList();
        }
    }

    public class RunSettings
    {
        public bool ShowOptions;
        public bool Headless;
        public LanguageOptions Language = LanguageOptions.English;
        public List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        public string SavePath;
        public string ScreenshotFolder;

        public RunSettings(string[] args)
        {
            for (var i = 2; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--options": ShowOptions = true; break;
                    case "--headless": Headless = true; break;
                    case "--lang": Language = args[++i] == "fr" ? LanguageOptions.French : LanguageOptions.English; break;
                    case "--save": SavePath = args[++i]; break;
                    case "--screenshot": ScreenshotFolder = args[++i]; break;
                    case "--param":
                        var parts = args[++i].Split(new[] { '=' }, 2);
                        Parameters.Add(new KeyValuePair<string, string>(parts[0], parts.Length > 1 ? parts[1] : string.Empty));
                        break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
        }
    }

    public class Run
    {
        private readonly IProgram program;
        private readonly RunSettings settings;

        public Run(IProgram program, RunSettings settings)
        {
            this.program = program;
            this.settings = settings;
        }

        public bool Execute(string housePath)
        {
            program.CurrentLanguage = settings.Language;
            var house = HouseFile.Open(housePath);
            ReadProgramDocuments(house);
            foreach (var parameter in settings.Parameters)
            {
                program.SetParameter(parameter.Key, parameter.Value);
            }
            if (settings.ShowOptions)
            {
                Screens.ShowOptions(program, house, settings);
            }

            var errors = program.Precheck(house);
            foreach (var error in errors)
            {
                Console.WriteLine("Precheck {0}: {1}", error.ErrorLevel, settings.Language == LanguageOptions.French ? error.French : error.English);
            }
            if (errors.Any(e => e.ErrorLevel == HouseFileError.ErrorLevels.Error))
            {
                Console.WriteLine("Stopped: the house did not pass the program's checks.");
                return false;
            }

            var socHouse = program.GetStandardOperatingConditions(house);
            Engine.Simulate(socHouse);
            var houses = program.GetHousesToCalculate(socHouse);
            foreach (var calculated in houses)
            {
                Engine.Simulate(calculated);
            }
            var processed = program.ProcessResults(houses);
            foreach (var error in HouseFile.Errors)
            {
                Console.WriteLine("Error: " + error.English);
            }
            HouseFile.Errors.Clear();
            Console.WriteLine("ProcessResults: " + processed);

            if (settings.SavePath != null)
            {
                house.Program = new ProgramDocuments
                {
                    Name = program.EnglishName,
                    Version = program.Version.ToString(),
                    Options = program.OptionsToXml(),
                    Results = program.ResultsToXml()
                };
                house.Save(settings.SavePath);
                Console.WriteLine("Saved " + settings.SavePath);
            }

            if (settings.Headless)
            {
                PrintResults(houses);
            }
            if (processed && (!settings.Headless || settings.ScreenshotFolder != null))
            {
                Screens.ShowResults(program, house, settings);
            }
            return processed;
        }

        private void ReadProgramDocuments(HouseFile house)
        {
            if (house.Program == null)
            {
                return;
            }
            var version = HouseFileVersion.Parse(house.Program.Version);
            if (house.Program.Options != null)
            {
                Console.WriteLine("Options read from the house file: " + program.OptionsFromXml(version, house.Program.Options));
            }
            if (house.Program.Results != null)
            {
                Console.WriteLine("Results read from the house file: " + program.ResultsFromXml(version, house.Program.Results));
            }
        }

        private static void PrintResults(List<HouseFile> houses)
        {
            Console.WriteLine("Houses calculated: " + houses.Count);
            foreach (var calculated in houses)
            {
                Console.WriteLine("  {0,-14} {1}", calculated.House.Code, calculated.House.Labels.English);
                foreach (var result in calculated.AllResults ?? new List<HouseFileLibrary.Components.ResultsComponents.Results>())
                {
                    Console.WriteLine("      {0,-12} {1}", result.Type, Engine.Describe(result));
                }
            }
        }
    }
}
