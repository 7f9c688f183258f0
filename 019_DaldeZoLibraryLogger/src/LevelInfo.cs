/*
 * Severity levels for log entries, listed from Trace up to Fatal.
 */
namespace DaldeZo.Library.Logger
{
	public enum LevelInfo
	{
		Trace,
		Debug,
		Info,
		Warning,
		Error,
		Fatal
	}
}
