using System.Text.Json;

namespace DaldeZo.Library.WebApi.Client
{
	/// <summary>
	/// Reads the JSON replies of the web API.
	/// </summary>
	public static class JsonSerializerExtended
	{
		/// <summary>
		/// Fields are read too, so value tuples (Item1, Item2) come back filled; names match in any
		/// case. Enums are read as numbers.
		/// </summary>
		private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
		{
			IncludeFields = true,
			PropertyNameCaseInsensitive = true
		};

		public static T Deserialize<T>(this string json)
		{
			return JsonSerializer.Deserialize<T>(json, Options);
		}
	}
}
