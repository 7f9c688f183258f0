/*
 * Carries customer search input: a text value and an optional active flag.
 */
namespace Pantheon.BusinessObject
{
    public class CustomerSearchParameter
    {
        public CustomerSearchParameter()
        {
        }

        public string SearchValue { get; set; }
        public bool? Active { get; set; }
    }
}
