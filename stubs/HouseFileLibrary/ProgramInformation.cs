// Stand-in for the host program's house model library (not available here): the file, client and
// weather information of a house file.
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class ProgramInformation
    {
        public ClientInformation Client { get; set; } = new ClientInformation();

        public FileInformation File { get; set; } = new FileInformation();

        public WeatherInformation Weather { get; set; } = new WeatherInformation();
    }

    /// <summary>The homeowner and where the house is.</summary>
    public class ClientInformation
    {
        public PersonName Name { get; set; } = new PersonName();

        public string Telephone { get; set; } = string.Empty;

        public ClientAddress StreetAddress { get; set; } = new ClientAddress();

        public ClientAddress MailingAddress { get; set; } = new ClientAddress();
    }

    public class PersonName
    {
        public string First { get; set; } = string.Empty;

        public string Last { get; set; } = string.Empty;
    }

    public class ClientAddress
    {
        public string Street { get; set; } = string.Empty;

        public string UnitNumber { get; set; } = string.Empty;

        public AddressCity City { get; set; } = new AddressCity();

        public string PostalCode { get; set; } = string.Empty;

        /// <summary>Name of the province or territory.</summary>
        public string ProvinceOrTerritory { get; set; } = string.Empty;
    }

    public class AddressCity
    {
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>The evaluation file: its identification, who entered it, and the evaluation service organization.</summary>
    public class FileInformation
    {
        public string Identification { get; set; } = string.Empty;

        public string PreviousFileId { get; set; } = string.Empty;

        public string ApplicationNumber { get; set; } = string.Empty;

        public string HomeownerAuthorizationId { get; set; } = string.Empty;

        public string TaxNumber { get; set; } = string.Empty;

        public DateTime EntryDate { get; set; } = DateTime.Today;

        public string EnteredBy { get; set; } = string.Empty;

        public string UserTelephone { get; set; } = string.Empty;

        public string UserExtension { get; set; } = string.Empty;

        public string CompanyTelephone { get; set; } = string.Empty;

        public string CompanyExtension { get; set; } = string.Empty;

        public string BuilderName { get; set; } = string.Empty;

        public ResourceList Ownership { get; set; } = new ResourceList();

        public ResourceList Owneroccupied { get; set; } = new ResourceList();
    }

    /// <summary>The weather station the house is simulated with.</summary>
    public class WeatherInformation
    {
        public ResourceList Region { get; set; } = new ResourceList();

        public ResourceList Location { get; set; } = new ResourceList();

        /// <summary>Heating degree days below 18 °C of the location.</summary>
        public decimal HeatingDegreeDay { get; set; }
    }
}
