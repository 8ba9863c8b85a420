/*
 * Builds an Ontario reference house by running a fixed sequence of component setters over the
 * house files and returns a results object holding fenestration ratios. The climate zone is worked
 * out first from heating degree days, and the heating, ventilation, hot water, opaque assembly and
 * fenestration steps all receive it. Each step has its own try/catch, so a failure is added to the
 * shared HouseFile.Errors list and shown in a message box, and the remaining steps still run. The
 * results object is a field, so repeated calls on one instance write into and return the same
 * object.
 */
using System;
using system = System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public class OntarioReferenceHouse
    {
        /// <summary>
        /// One instance per OntarioReferenceHouse; buildOntarioReferenceHouse fills and returns
        /// this object rather than creating a new one per call.
        /// </summary>
        RefHseRes OntarioRefRes = new RefHseRes();

        public RefHseRes buildOntarioReferenceHouse(HouseFile houseToChange, HouseFile comparisonHouse,
            HouseFile resultsHouse, ErsOptions programOptions, short package, String TwoLetterISOLanguageName)
        {
            // Holds three zeros until the fenestration step fills it; if that step throws, the
            // three FDWR/FWR result fields are not written on this call.
            decimal[] fenesArray = new decimal[3];

            // Needed because zone is passed to later steps; if the zone lookup throws before
            // assigning its out parameter, zone keeps maxSize and the later steps receive that
            // value.
            Constants.Zones zone = ca.pelleria.gc.VELVARIX.ONrh.Constants.Zones.maxSize;

            try
            {
                //-------------------------------------

                try
                {
                    // A user HDD of 0 means no override, so the comparison house's weather data is
                    // used instead.
                    getOntarioReferenceHouseZone(comparisonHouse, programOptions.ReferenceHouse.userHDD, out zone);
                }
                catch (Exception exc)
                {
                    // The error is recorded and shown, then execution continues with the next step
                    // rather than aborting the build.
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("getOntarioReferenceHouseZone:: " + exc.Message);
                }

                //-------------------------------------
                //In any selection; type of heating systems from original houses will be used

                try
                {
                    // Heating systems take programOptions as well as zone and package; natural air
                    // infiltration, further down, is the only step here that receives neither zone
                    // nor package.
                    HeatingSystemsOntario.setHeatingSystems(houseToChange, comparisonHouse, programOptions, zone, package);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("Ontario Heating Systems: " + exc.Message);
                }

                //-------------------------------------

                try
                {
                    VentilationOntario.SetVentilationParams(houseToChange, comparisonHouse, zone, package);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("Ontario Ventilation  Systems: " + exc.Message);
                }

                //-------------------------------------

                try
                {
                    NaturalAirInfiltrationOntario.setNaturalAirInfiltration(houseToChange, comparisonHouse);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("Ontario Natural Air Infiltration: " + exc.Message);
                }

                //-------------------------------------
                try
                {
                    DomesticHotWaterOntario.setDomesticHotWaterSystems(houseToChange, comparisonHouse, zone, package, TwoLetterISOLanguageName);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("Ontario Domestic Hot Water: " + exc.Message);
                }

                //-------------------------------------
                try
                {
                    OpaqueAssembliesOntario.setOpaqueAssemblies(houseToChange, comparisonHouse, zone, package);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("Ontario Opaque Assemblies: " + exc.Message);
                }

                //-------------------------------------
                try
                {
                    // The neutral path uses only houseToChange, resultsHouse and zone; the other
                    // path also uses the above- and below-grade areas, the package and the
                    // comparison house.
                    if (programOptions.ReferenceHouse.NeutraliseFenestration)
                        fenesArray = FenestrationAndDoorsOntario.neutralFenestration(houseToChange, resultsHouse, zone);
                    else
                        fenesArray = FenestrationAndDoorsOntario.setFenestration(houseToChange, resultsHouse, zone, programOptions.ReferenceHouse.areaAgPw, programOptions.ReferenceHouse.areaBgPw, package, comparisonHouse);
                    /*In order to keep the report similar to other regions, FDWR is saved in refRes.theHouseFDWR.Value for Ontario*/
                    OntarioRefRes.theHouseFDWR.Value = fenesArray[0];
                    // Index 1 is the reference house FDWR and index 2 the reference house FWR,
                    // matching the order the fenestration methods return.
                    OntarioRefRes.theRefHseFDWR.Value = fenesArray[1];
                    OntarioRefRes.theRefHseFWR.Value = fenesArray[2];
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("Ontario ReferenceHouse-Fenestration: " + exc.Message);
                }
            }
            catch (Exception exc)
            {
                // Every step has its own catch, so this outer handler is reached when an inner
                // catch block itself throws, for example while recording or showing an error;
                // callers then get null instead of partial results.
                ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                return null;
            }

            return OntarioRefRes;
        }


        /// <summary>
        /// The threshold is 5000 HDD: 4999 gives zone4, 5000 gives zone5. Any nonzero userSpecHDD,
        /// including a negative one, overrides the weather file; with 0 the comparison house's
        /// HeatingDegreeDay decides, e.g. 4200 gives zone4.
        /// </summary>
        public static void getOntarioReferenceHouseZone(HouseFile comparisonHouse, int userSpecHDD, out Constants.Zones Zone)
        {
            //Determine criteria zone
            if (userSpecHDD != 0)
            {
                if (userSpecHDD < 5000)
                {
                    Zone = Constants.Zones.zone4;
                    return;
                }
                else
                {
                    Zone = Constants.Zones.zone5;
                    return;
                }
            }
            else
            {
                // The comparison house is only read on this branch, so it is not touched when a
                // user HDD is supplied.
                if (comparisonHouse.ProgramInformation.Weather.HeatingDegreeDay < 5000)
                {
                    Zone = Constants.Zones.zone4;
                    return;
                }
                else
                {
                    Zone = Constants.Zones.zone5;
                    return;
                }
            }
        }
    }
}
