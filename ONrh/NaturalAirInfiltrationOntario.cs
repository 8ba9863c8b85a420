/*
 * Sets the blower-test air change rate of one house file based on the type of another. The single
 * static method only reads the comparison house's specifications and infiltration components, and
 * it only writes the AirChangeRate of the house to change. If the house type is in neither list,
 * or the comparison house has no infiltration components, that rate keeps its previous value.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;


using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Holds no state, so separate calls to its one method do not affect each other.
    /// </summary>
    class NaturalAirInfiltrationOntario
    {


        /// <summary>
        /// Returns nothing, so callers cannot tell which branch, if any, set the rate.
        /// </summary>
        public static void setNaturalAirInfiltration(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            Specifications comparisonHouseSpecs = comparisonHouse.House.Specifications;
            NaturalAirInfiltration houseToChangeAirInfiltration = houseToChange.House.NaturalAirInfiltration;
           
                // The check is made on the comparison house, but the rate written below belongs to
                // houseToChange.
                if (comparisonHouse.House.NaturalAirInfiltration.Components != null)
                {
                    // Only these six types take the 3.0/3.5 split below; any type in neither list
                    // leaves the rate unchanged.
                    if (comparisonHouseSpecs.HouseType == HouseTypes.SingleDetached || comparisonHouseSpecs.HouseType == HouseTypes.MobileHome || comparisonHouseSpecs.HouseType == HouseTypes.ApartmentNonMurb || comparisonHouseSpecs.HouseType == HouseTypesMurb.DetachedDuplex || comparisonHouseSpecs.HouseType == HouseTypesMurb.DetachedTriplex || comparisonHouseSpecs.HouseType == HouseTypesMurb.Apartment)
                    {

                        // The split uses the comparison house's BuildingType, not its HouseType,
                        // so a listed type gets the attached rate 3.5 unless its building type is
                        // Detached.
                        if (comparisonHouse.House.Specifications.BuildingType == building_types.Detached)
                        {
                            // Only AirChangeRate is assigned; the other blower-test settings of
                            // the house to change are left as they were.
                            houseToChangeAirInfiltration.Specifications.BlowerTest.AirChangeRate = 3.0M;}
                        else
                        {houseToChangeAirInfiltration.Specifications.BlowerTest.AirChangeRate = 3.5M;}

                }

                    else if (comparisonHouseSpecs.HouseType == HouseTypes.DoubleSemiDetached || comparisonHouseSpecs.HouseType == HouseTypes.DuplexNonMurb || comparisonHouseSpecs.HouseType == HouseTypes.TriplexNonMurb || comparisonHouseSpecs.HouseType == HouseTypes.RowHouseEndUnit || comparisonHouseSpecs.HouseType == HouseTypes.RowHouseMiddleUnit || comparisonHouseSpecs.HouseType == HouseTypesMurb.AttachedDuplex || comparisonHouseSpecs.HouseType == HouseTypesMurb.AttachedTriplex || comparisonHouseSpecs.HouseType == HouseTypesMurb.ApartmentRow)
                    {
                        // Types in this list always get 3.5, whatever their BuildingType. For
                        // example, a RowHouseEndUnit marked Detached still gets 3.5, whereas a
                        // type from the first list would get 3.0.
                        houseToChangeAirInfiltration.Specifications.BlowerTest.AirChangeRate = 3.5M;
                }


            }
          


        }

    }

}
