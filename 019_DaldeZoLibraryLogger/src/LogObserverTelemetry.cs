/*
 * Forwards each log entry to Application Insights as a trace message made from its formatted line,
 * mapping logger levels onto telemetry severities.
 */
using System.Threading.Tasks;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace DaldeZo.Library.Logger
{
	public class LogObserverTelemetry : ILogObserver
	{
		private readonly TelemetryClient telemetryClient;

		public LogObserverTelemetry(string instrumentationKey)
		{
			// Builds a separate telemetry configuration from the given instrumentation key for
			// this observer's client.
			telemetryClient = new TelemetryClient(new TelemetryConfiguration(instrumentationKey));
		}

		public async Task Receive(LogInfo item)
		{
			switch (item.LevelInfo)
			{
				// Trace and Debug both become Verbose, and Fatal becomes Error rather than
				// Critical; a level value matching no case is not sent.
				case LevelInfo.Trace:
				case LevelInfo.Debug:
					telemetryClient.TrackTrace(item.ToString(), SeverityLevel.Verbose);
					break;
				case LevelInfo.Info:
					telemetryClient.TrackTrace(item.ToString(), SeverityLevel.Information);
					break;
				case LevelInfo.Warning:
					telemetryClient.TrackTrace(item.ToString(), SeverityLevel.Warning);
					break;
				case LevelInfo.Error:
				case LevelInfo.Fatal:
					telemetryClient.TrackTrace(item.ToString(), SeverityLevel.Error);
					break;
			}

			await Task.CompletedTask;
		}
	}
}
