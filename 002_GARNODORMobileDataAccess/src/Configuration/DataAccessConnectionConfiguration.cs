/*
 * Mutable settings holder; code typed as the interface sees only the getters.
 */
using GARNODOR.Mobile.DataAccess.Configuration.Interface;

namespace GARNODOR.Mobile.DataAccess.Configuration
{
    public class DataAccessConnectionConfiguration : IDataAccessConnectionConfiguration
    {
        public bool IsMocked { get; set; }

        /// <summary>
        /// Stored exactly as assigned, including null.
        /// </summary>
        public string WebApiUrl { get; set; }
    }
}
