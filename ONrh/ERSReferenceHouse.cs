using System;
using system = System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;
using NbcZones = ca.pelleria.gc.VELVARIX.ERS2020NBC.Constants.Zones;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Builds the ERS reference house (the house built to the 2020 National Building Code) from a
    /// copy of the standard operating conditions house, with the ERS2020NBC rules.
    /// </summary>
    public class ERSReferenceHouse
    {
        /// <summary>
        /// The result is a field, so calling this method again on the same instance writes into and
        /// returns the same RefHseRes object.
        /// </summary>
        RefHseRes ErsRefRes = new RefHseRes();

        /// <summary>
        /// Each step has its own try/catch, so one failed step is logged and shown while the
        /// remaining steps still modify houseToChange. comparisonHouse is the user's house and
        /// resultsHouse the calculated standard operating conditions house.
        /// </summary>
        public RefHseRes buildERSReferenceHouse(HouseFile houseToChange, HouseFile comparisonHouse,
            HouseFile resultsHouse, ErsOptions programOptions)
        {
            // Slot 0 holds the house FDWR and slot 1 the reference house FDWR.
            decimal[] fenesArray = new decimal[2];

            // maxSize stands for "no zone found"; the fenestration step needs a real zone.
            NbcZones zone = NbcZones.maxSize;

            try
            {
                //-------------------------------------

                try
                {
                    getERSReferenceHouseZone(comparisonHouse, programOptions.ReferenceHouse.userHDD, out zone);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("getERSReferenceHouseZone:: " + exc.Message);
                }

                //-------------------------------------
                //In any selection; type of heating systems from original houses will be used

                try
                {
                    HeatingSystems.setHeatingSystems(houseToChange, comparisonHouse, programOptions);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("ERS Heating Systems: " + exc.Message);
                }

                //-------------------------------------

                try
                {
                    ERSReferenceVentilation.SetVentilationParams(houseToChange, comparisonHouse);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("ERS Ventilation Systems: " + exc.Message);
                }

                //-------------------------------------
                // No ERS-specific infiltration rule exists: the reference air change rate is the
                // one the Ontario reference house uses.

                try
                {
                    NaturalAirInfiltrationOntario.setNaturalAirInfiltration(houseToChange, comparisonHouse);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("ERS Natural Air Infiltration: " + exc.Message);
                }

                //-------------------------------------
                try
                {
                    DomesticHotWater.setDomesticHotWaterSystems(houseToChange, comparisonHouse);
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("ERS Domestic Hot Water: " + exc.Message);
                }

                //-------------------------------------
                try
                {
                    if (programOptions.ReferenceHouse.NeutraliseFenestration)
                        fenesArray = FenestrationAndDoors.neutralFenestration(houseToChange, resultsHouse, zone);
                    else
                        fenesArray = FenestrationAndDoors.setFenestration(houseToChange, resultsHouse, zone, programOptions.ReferenceHouse.areaAgPw, programOptions.ReferenceHouse.areaBgPw);
                    // The ERS rules return two ratios; the reference house FWR takes the
                    // reference FDWR, as the Ontario reference house does.
                    ErsRefRes.theHouseFDWR.Value = fenesArray[0];
                    ErsRefRes.theRefHseFDWR.Value = fenesArray[1];
                    ErsRefRes.theRefHseFWR.Value = fenesArray[1];
                }
                catch (Exception exc)
                {
                    ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                    system.MessageBox.Show("ERS ReferenceHouse-Fenestration: " + exc.Message);
                }
            }
            catch (Exception exc)
            {
                ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile.Errors.Add(ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFileError.CreateErrorFromException(exc));
                // Null is returned only when something throws outside the per-step handlers;
                // callers must handle a null result.
                return null;
            }

            return ErsRefRes;
        }

        /// <summary>
        /// The NBC climate zone from the heating degree days: the user's HDD when not zero, else the
        /// weather file's, in the bands of ZoneInfo.
        /// </summary>
        public static void getERSReferenceHouseZone(HouseFile comparisonHouse, int userSpecHDD, out NbcZones Zone)
        {
            int hdd = (userSpecHDD != 0) ? userSpecHDD : (int)Math.Round(comparisonHouse.ProgramInformation.Weather.HeatingDegreeDay, MidpointRounding.AwayFromZero);

            Constants.Zones hddZone;
            ZoneInfo.getZoneInfo(hdd, out hddZone);
            // Both enums list the NBC zones by the same names.
            Zone = (NbcZones)Enum.Parse(typeof(NbcZones), hddZone.ToString());
        }
    }
}
