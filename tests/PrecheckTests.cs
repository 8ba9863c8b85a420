// Precheck's branches: each error it names, in English and French, and the pony wall checks of
// basements and walkouts in metric and imperial text.
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.ONrh;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    public class PrecheckTests
    {
        [Theory]
        [InlineData("dryer", "You must add a dryer to perform", "Vous devez ajouter une sécheuse pour")]
        [InlineData("upgrade dryer", "dryer in your upgrade ventilation", "sécheuse dans la ventilation améliorée")]
        [InlineData("vermiculite", "'Indicate presence of Vermiculite'", "'Indiquer la présence de vermiculite'")]
        [InlineData("community", "'Community' list box", "'Collectivité'")]
        public void EachMissingInputGivesItsBilingualError(string missing, string english, string french)
        {
            // Each case breaks a single input of the sample, so Assert.Single proves that precheck
            // reports that gap and no other.
            var house = Support.Sample();
            var program = Support.Program(house);
            switch (missing)
            {
                case "dryer":
                    house.House.Ventilation.SupplementalVentilatorList.RemoveAll(v => v is Dryer);
                    break;
                case "upgrade dryer":
                    // Single requires the upgrades to hold exactly one Ventilation component.
                    house.EnergyUpgrades.Components.OfType<Ventilation>().Single().SupplementalVentilatorList.RemoveAll(v => v is Dryer);
                    break;
                case "vermiculite":
                    program.ErsOptions.Main.Vermiculite = new VermiculiteCode();
                    break;
                case "community":
                    // Turning on remote communities with the community left at "N/A" is what
                    // triggers the community error.
                    program.ErsOptions.Main.RemoteCommunities = true;
                    program.ErsOptions.Main.Community = "N/A";
                    break;
            }

            var error = Assert.Single(program.Precheck(house));

            Assert.Equal(HouseFileError.ErrorLevels.Error, error.ErrorLevel);
            Assert.Contains(english, error.English);
            Assert.Contains(french, error.French);
        }

        // The sample basement: pony wall 0.6 m on a 9 x 10 m floor = 22.8 m²; the walkout below:
        // 0.6 m x (10 + 8 - 2) + 0.6 m x (10 + 8 + 2) = 21.6 m². Their openings: 30 m².
        [Theory]
        [InlineData("basement", true, false, "labelled Basement is 22.8m² which is too small", "total area of doors and windows is 30m²", "nommée Basement est de 22.8m², ce qui")]
        [InlineData("basement", false, false, "labelled Basement is 245.42ft² which", "doors and windows is 322.92ft²", "est de 245.42pi², ce qui")]
        [InlineData("basement", true, true, "more than 0.6m. The area of this pony wall is 22.8 m²", "in the foundation labelled Basement. The total area of doors and windows in this foundation is 30 m²", "supérieure à 0.6m. L’aire de ce mur bas est de 22.8 m²")]
        [InlineData("walkout", true, false, "labelled Walkout is 21.6m² which", "doors and windows is 30m²", "nommée Walkout est de 21.6m²")]
        [InlineData("walkout", false, true, "more than 1.97ft. The area of this pony wall is 232.50 ft²", "in this foundation is 322.92 ft²", "supérieure à 1.97pi. L’aire de ce mur bas est de 232.50 pi²")]
        public void PonyWallTooSmallForItsOpeningsIsReported(string kind, bool metric, bool createdForReference, string english, string englishOpenings, string french)
        {
            var user = Support.Sample();
            var program = Support.Program(user);
            // UiUnits decides whether the messages are written in metric or imperial units.
            user.UiUnits = metric ? "Metric" : "Imperial";
            Foundation foundation = user.House.Components.OfType<Basement>().Single();
            if (kind == "walkout")
            {
                foundation = new Walkout { Id = user.NextId, Label = "Walkout" };
                var walkout = (Walkout)foundation;
                // These dimensions give the 21.6 m² pony wall area worked out in the comment above
                // the theory.
                walkout.Measurements = new WalkoutMeasurements { Height = 2.4M, D1 = 1.8M, D2 = 1.8M, L1 = 10, L2 = 8, L3 = 2 };
                user.SaveComponent(walkout);
            }
            // Existing windows are removed so that the new window group alone supplies the
            // openings.
            foundation.Components.RemoveAll(c => c is Window);
            // Thirty windows of 1000 by 1000 make up the 30 m² of openings named in the expected
            // messages.
            var window = new Window { Id = user.NextId, Number = 30 };
            window.Measurements.Width = 1000;
            window.Measurements.Height = 1000;
            user.SaveComponent(window, foundation);

            var checkedHouse = user;
            // In the reference cases the user's house has no pony wall, so only the reference copy
            // can trigger the error.
            SetPonyWall(user, !createdForReference);
            if (createdForReference)
            {
                // The user's house has none; the reference house built from it gets one.
                program.GetStandardOperatingConditions(user);
                checkedHouse = new HouseFile();
                checkedHouse.Load(user);
                // The copy is marked Reference, and it is this house, with its pony walls switched
                // on, that precheck examines.
                checkedHouse.House.Code = "Reference";
                SetPonyWall(checkedHouse, true);
            }

            // Exactly one error is expected, which shows that the sample has no other faults.
            var error = Assert.Single(program.Precheck(checkedHouse));

            Assert.Contains(english, error.English);
            Assert.Contains(englishOpenings, error.English);
            Assert.Contains(french, error.French);
        }

        /// <summary>
        /// Sets HasPonyWall on every basement and walkout in the house; other kinds of foundation
        /// are left unchanged.
        /// </summary>
        private static void SetPonyWall(HouseFile house, bool present)
        {
            foreach (var basement in house.House.Components.OfType<Basement>())
            {
                basement.Wall.HasPonyWall = present;
            }
            foreach (var walkout in house.House.Components.OfType<Walkout>())
            {
                walkout.Wall.HasPonyWall = present;
            }
        }
    }
}
