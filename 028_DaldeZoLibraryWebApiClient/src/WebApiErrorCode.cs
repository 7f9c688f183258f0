namespace DaldeZo.Library.WebApi.Client
{
	/// <summary>
	/// Codes the server puts in the ErrorCode of an error reply (see <see cref="WebApiException.ErrorCode" />).
	/// </summary>
	public enum WebApiErrorCode
	{
		/// <summary>
		/// The box answered the request with no offer.
		/// </summary>
		NO_OFFER = 1
	}
}
