/*
 * Writes each entry's formatted line to the console and to the trace listeners, in red for Error
 * and Fatal, yellow for Warning and white for every other level.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DaldeZo.Library.Logger
{
	public class LogObserverConsole : ILogObserver
	{
		public async Task Receive(LogInfo item)
		{
			if (item.LevelInfo == LevelInfo.Error || item.LevelInfo == LevelInfo.Fatal)
			{
				Console.ForegroundColor = ConsoleColor.Red;
			}
			else if (item.LevelInfo == LevelInfo.Warning)
			{
				Console.ForegroundColor = ConsoleColor.Yellow;
			}
			else
			{
				Console.ForegroundColor = ConsoleColor.White;
			}

			var message = item.ToString();

			Console.WriteLine(message);
			Trace.WriteLine(message);

			await Task.CompletedTask;
		}
	}
}
