/*
 * Describes sites: LocationEntity holds the address, coordinates, radius, type and manager
 * contact, and LocationType classes the site through a byte enum. Active and Deleted are separate
 * flags, so a site can be inactive without being deleted.
 */
namespace LORMEVEX.Entities
{
    /// <summary>
    /// Members follow declaration order from 0; the web API routes carry them by name.
    /// </summary>
    public enum LocationTypeEntityEnum : byte
    {
        /// <summary>
        /// ParkingLot is 0 and RideSharingArea is 3; inserting a member earlier in the list
        /// renumbers every member after it.
        /// </summary>
        ParkingLot,
        Maintenance,
        InstallationArea,
        RideSharingArea
    }

    /// <summary>
    /// One site: address, coordinates, radius in meters, type and contact person.
    /// </summary>
    public class LocationEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public bool Active { get; set; }
        public bool Deleted { get; set; }
        public string Address { get; set; }
        public string AddressAdditionalDetails { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Coordinates are decimal rather than double, so stored degrees keep their exact decimal
        /// digits.
        /// </summary>
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public int Radius { get; set; }
        /// <summary>
        /// PantheonCustomerId and SlotNumber are nullable shorts: null means unset, and values
        /// above 32767 do not fit.
        /// </summary>
        public short? PantheonCustomerId { get; set; }
        public LocationTypeEntityEnum LocationType { get; set; }
        public string Code { get; set; }
        public short? SlotNumber { get; set; }
        public string ManagerName { get; set; }
        public string ManagerPhone { get; set; }
        public string ManagerEmail { get; set; }
        public string ManagerDepartement { get; set; }
        public bool BetweenSite { get; set; }
    }
}
