using System.Globalization;
using System.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Export fields of the file, client, weather and building information and of the program
    /// options, with the formatting helpers of the export.
    /// </summary>
    public partial class ErsTSV
    {
        /// <summary>
        /// A Canadian postal code: letter digit letter, digit letter digit, with an optional space;
        /// D, F, I, O, Q and U are never used, and W and Z never start a code.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex PostalCodePattern = new System.Text.RegularExpressions.Regex("^[ABCEGHJ-NPRSTVXY][0-9][ABCEGHJ-NPRSTV-Z] ?[0-9][ABCEGHJ-NPRSTV-Z][0-9]$");

        /// <summary>
        /// Building information of the base house. The NBC scope test of CalculateTSV reads the
        /// non-residential area from here.
        /// </summary>
        private void GetInfo()
        {
            ErsRes.Tsv.BuildingType.Value = socHouse.House.Specifications.BuildingTypeXml;
            ErsRes.Tsv.NumDwellingUnits.Value = (int)socHouse.House.Specifications.NumberOf.DwellingUnits;
            ErsRes.Tsv.NumNonResUnits.Value = (int)socHouse.House.Specifications.NumberOf.NonResUnits;
            ErsRes.Tsv.NonResHeatedFloorArea.Value = socHouse.House.Specifications.HeatedFloorArea.NonResUnits;
            ErsRes.Tsv.NumBuildingStoreys.Value = (int)socHouse.House.Specifications.NumberOf.StoreysInBuilding;
            ErsRes.Ers.NumBuildingStoreys.Value = ErsRes.Tsv.NumBuildingStoreys.Value;
        }

        private int YearBuilt()
        {
            return decimal.ToInt32(socHouse.House.Specifications.YearBuilt.Value);
        }

        private string ClientCity()
        {
            return GetValue(socHouse.ProgramInformation.Client.StreetAddress.City.Text);
        }

        /// <summary>
        /// First and last name of the client, separated by a space.
        /// </summary>
        private string ClientName()
        {
            return (GetValue(socHouse.ProgramInformation.Client.Name.First) + " " + GetValue(socHouse.ProgramInformation.Client.Name.Last)).Trim();
        }

        /// <summary>
        /// The weather station the house was simulated with.
        /// </summary>
        private string WeatherLoc()
        {
            return GetValue(socHouse.ProgramInformation.Weather.Location.English);
        }

        /// <summary>
        /// The region of the weather data the station belongs to.
        /// </summary>
        private string WthData()
        {
            return GetValue(socHouse.ProgramInformation.Weather.Region.English);
        }

        /// <summary>
        /// Date the file was entered, as yyyy-MM-dd whatever the culture.
        /// </summary>
        private string EntryDate()
        {
            return socHouse.ProgramInformation.File.EntryDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the postal code in capitals when it is a valid Canadian one. An invalid code
        /// reports errorMessage and exports empty; a code that was never entered exports empty
        /// without an error.
        /// </summary>
        private string ValidatePostalCode(string postalCode, string errorMessage)
        {
            string code = GetValue(postalCode).Trim().ToUpperInvariant();
            if (code.Length == 0)
            {
                return "";
            }
            if (!PostalCodePattern.IsMatch(code))
            {
                HouseFile.Errors.Add(new HouseFileError(errorMessage, errorMessage));
                return "";
            }
            return code;
        }

        /// <summary>
        /// The advisor's comments of the comments tab, the justification of the recommended
        /// upgrades, in one export cell: "Part: comment" for each part commented, separated by
        /// "; ". Tabs and line breaks become spaces so the cell stays on one line.
        /// </summary>
        private string Justify()
        {
            var comments = new[]
            {
                new { Part = "Air sealing", Text = options.RURComments.AirSeal },
                new { Part = "Main walls", Text = options.RURComments.MainWalls },
                new { Part = "Ceilings", Text = options.RURComments.Ceilings },
                new { Part = "Cathedral ceilings", Text = options.RURComments.CeilingsCathedral },
                new { Part = "Exposed floors", Text = options.RURComments.ExposedFloors },
                new { Part = "Foundation", Text = options.RURComments.Foundation },
                new { Part = "Windows", Text = options.RURComments.Windows },
                new { Part = "Doors", Text = options.RURComments.Doors },
                new { Part = "Ventilation", Text = options.RURComments.VentilationSystem },
                new { Part = "Hot water", Text = options.RURComments.HotWaterSystem },
                new { Part = "Heating", Text = options.RURComments.HeatingSystem },
                new { Part = "Cooling", Text = options.RURComments.CoolingSystem },
                new { Part = "Renewables", Text = options.RURComments.Renewables },
                new { Part = "Water conservation", Text = options.RURComments.WaterConservation },
                new { Part = "Additional comments", Text = options.RURComments.AdditionalComments }
            };
            return string.Join("; ", comments
                .Where(c => !string.IsNullOrWhiteSpace(c.Text))
                .Select(c => c.Part + ": " + System.Text.RegularExpressions.Regex.Replace(c.Text.Trim(), "\\s+", " ")));
        }

        /// <summary>
        /// A figure as export text: invariant culture, so the decimal separator is always a point.
        /// </summary>
        private string DecimalToString(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Low-flush toilets found in the house; 0 when the water conservation tab is off.
        /// </summary>
        private int LFTOILETS()
        {
            return options.Main.WaterConservation ? options.WaterConservation.LowFlushToilets : 0;
        }

        /// <summary>
        /// Low-flush toilets after the recommended upgrade; 0 when the water conservation tab is
        /// off.
        /// </summary>
        private int ULFTOILETS()
        {
            return options.Main.WaterConservation ? options.WaterConservation.LowFlushToiletsUpgrade : 0;
        }

        /// <summary>
        /// True when the atypical loads tab is on and the building is marked as mixed use.
        /// </summary>
        private bool MIXUSE()
        {
            return options.Main.AtypicalElectricalLoads && options.AtypicalElectricalLoads.MixedUse;
        }
    }
}
