namespace GARNODOR.Identity.IdentityModel
{
	/// <summary>
	/// Application user named by its e-mail address, e.g. for a forgotten password.
	/// </summary>
	public class ApplicationUserModel
	{
		public string Email { get; set; }
	}
}
