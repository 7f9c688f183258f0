/*
 * Plain data holder for a housing type, an operator, old and new vehicle registrations, transfer
 * fields and optional installation and uninstall dates, with no logic.
 */
namespace GARNODOR.BusinessObject
{
  public class WirmaInformation
  {
    public string HousingType { get; set; }
    public int IdWheeler { get; set; }
    public string Operator { get; set; }
    public string RegistrationNewVehicle { get; set; }
    public string RegistrationOldVehicle { get; set; }
    public int TransfertType { get; set; }
    public System.DateTime? InstallationDate { get; set; }
    public System.DateTime? UninstallDate { get; set; }
    public char? TransfertOrUninstall { get; set; }
  }
}
