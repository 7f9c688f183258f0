/*
 * Lists four error kinds numbered 0 to 3, each carrying title and description text keys plus an
 * image name, and maps a stored byte back to the shared instance. FromValue builds a new
 * dictionary of the four statics on each call and returns the one whose byte matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARNODOR.Mobile.Model.Error
{
    public sealed class ErrorType
    {
        #region Properties

        public string Description { get; }

        public string Image { get; }

        public string Title { get; }

        public byte Value { get; }

        #endregion

        #region Public Variables

        public static readonly ErrorType Default = new ErrorType(0, "Application_DefaultError_Title", "Application_DefaultError_Description", "defaultError");

        public static readonly ErrorType Network = new ErrorType(1, "Application_NetworkError_Title", "Application_NetworkError_Description", "networkError");

        public static readonly ErrorType Server = new ErrorType(2, "Application_ServerError_Title", "Application_ServerError_Description", "serverError");

        public static readonly ErrorType Forbidden = new ErrorType(3, "Application_ForbiddenError_Title", "Application_ForbiddenError_Description", "forbiddenError");
        #endregion
        #region Constructors

        /// <summary>
        /// Parameters run value, title, description, image, so Default passes its title key second
        /// and its image name last. Swapping the title and description arguments would swap the two
        /// properties.
        /// </summary>
        public ErrorType(byte value, string title, string description, string image)
        {
            Description = description;
            Image = image;
            Title = title;
            Value = value;
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// FromValue(1) returns Network. A byte above 3 makes Single throw
        /// InvalidOperationException; there is no fallback to Default.
        /// </summary>
        public static ErrorType FromValue(byte value)
        {
            return GetValues().Single(i => i.Value == value).Key;
        }

        public static IDictionary<ErrorType, byte> GetValues()
        {
            return new Dictionary<ErrorType, byte>()
            {
                { Default, Default.Value },
                { Network, Network.Value },
                { Server, Server.Value },
                { Forbidden, Forbidden.Value }
            };
        }

        #endregion
    }
}
