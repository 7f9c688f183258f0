namespace GARNODOR.IdentityModel
{
	/// <summary>
	/// Password change of the signed-in user, as typed on the change password page.
	/// </summary>
	public class ResetPasswordModel
	{
		public string OldPassword { get; set; }

		public string NewPassword { get; set; }

		public string NewPasswordConfirm { get; set; }
	}
}
