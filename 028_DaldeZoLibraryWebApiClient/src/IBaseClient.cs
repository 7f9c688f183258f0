namespace DaldeZo.Library.WebApi.Client
{
	/// <summary>
	/// Common base of the typed client contracts, implemented through <see cref="BaseClient" />.
	/// </summary>
	public interface IBaseClient
	{
	}
}
