using System;

namespace DaldeZo.Library.Logger
{
	/// <summary>
	/// Short way to log an exception through the shared logger.
	/// </summary>
	public static class LoggerFactory
	{
		/// <summary>
		/// Logs the exception as an error; the observers run without being awaited.
		/// </summary>
		public static void Log(Exception exception)
		{
			LogObservable.Instance.ErrorException(exception);
		}
	}
}
