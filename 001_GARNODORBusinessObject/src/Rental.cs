/*
 * Plain data holder pairing a registration id, a rental period and a box.
 */
namespace GARNODOR.BusinessObject
{
    public class Rental
    {
        public int RegistrationId { get; set; }
        public int RentalPeriod { get; set; }
        public string Box { get; set; }
    }
}
