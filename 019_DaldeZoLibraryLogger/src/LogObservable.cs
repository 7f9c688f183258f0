/*
 * Publishes log entries to a process-wide set of observers. A lazily created singleton owns the
 * observer list. Subscribe adds an observer once and returns a handle whose disposal removes it,
 * while Unsubscribe removes it directly. Each level method builds a LogInfo and hands it to Log.
 * Log copies the list under the lock and awaits each observer in turn, so delivery is sequential
 * and in subscription order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace DaldeZo.Library.Logger
{
	public class LogObservable : ILogObservable
	{
		/// <summary>
		/// Lazy&lt;T&gt; uses thread-safe initialization by default, so concurrent first access to
		/// Instance still creates only one object.
		/// </summary>
		private static readonly Lazy<ILogObservable> LogInstance = new Lazy<ILogObservable>(() => new LogObservable());

		/// <summary>
		/// Shared with every LogUnsubscriber handle, and all reads and writes lock on this list
		/// itself.
		/// </summary>
		private readonly List<ILogObserver> observers = new List<ILogObserver>();

		/// <summary>
		/// Private, so the Instance property is the only way to get an object.
		/// </summary>
		private LogObservable()
		{
		}

		public static ILogObservable Instance => LogInstance.Value;

		public IDisposable Subscribe(ILogObserver observer)
		{
			lock (observers)
			{
				// A duplicate subscription is ignored but still returns a new handle, and
				// disposing any of those handles removes the single entry.
				if (!observers.Contains(observer))
				{
					observers.Add(observer);
				}
			}

			return new LogUnsubscriber(observers, observer);
		}

		public void Unsubscribe(ILogObserver observer)
		{
			lock (observers)
			{
				if (observers.Contains(observer))
				{
					observers.Remove(observer);
				}
			}
		}

		public async Task Trace(string info, string additionalData = null)
		{
			var logInfo = new LogInfo(info, LevelInfo.Trace, additionalData);
			await Log(logInfo);
		}

		public async Task Debug(string info, string additionalData = null, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0)
		{
			var logInfo = new LogInfo(info, LevelInfo.Debug, additionalData, memberName, sourceFilePath, sourceLineNumber);
			await Log(logInfo);
		}

		public async Task Info(string info, string additionalData = null, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0)
		{
			var logInfo = new LogInfo(info, LevelInfo.Info, additionalData, memberName, sourceFilePath, sourceLineNumber);
			await Log(logInfo);
		}

		public async Task Warning(string info, string additionalData = null)
		{
			var logInfo = new LogInfo(info, LevelInfo.Warning, additionalData);
			await Log(logInfo);
		}

		public async Task Error(string info, string additionalData = null, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0)
		{
			var logInfo = new LogInfo(info, LevelInfo.Error, additionalData, memberName, sourceFilePath, sourceLineNumber);
			await Log(logInfo);
		}

		/// <summary>
		/// Any non-empty info text goes on its own line above the exception's full ToString output,
		/// including the stack trace.
		/// </summary>
		public async Task ErrorException(Exception exception, string additionalData = null, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0, string info = "")
		{
			var information = new StringBuilder();
			if (!string.IsNullOrEmpty(info))
			{
				information.AppendLine(info);
			}

			information.AppendLine(exception.ToString());

			var logInfo = new LogInfo(information.ToString(), LevelInfo.Error, additionalData, memberName, sourceFilePath, sourceLineNumber);
			await Log(logInfo);
		}

		public async Task Fatal(string info, string additionalData = null, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0)
		{
			var logInfo = new LogInfo(info, LevelInfo.Fatal, additionalData, memberName, sourceFilePath, sourceLineNumber);
			await Log(logInfo);
		}

		public async Task FatalException(Exception exception, string additionalData = null, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0, string info = "")
		{
			var information = new StringBuilder();
			if (!string.IsNullOrEmpty(info))
			{
				information.AppendLine(info);
			}

			information.AppendLine(exception.ToString());

			var logInfo = new LogInfo(information.ToString(), LevelInfo.Fatal, additionalData, memberName, sourceFilePath, sourceLineNumber);
			await Log(logInfo);
		}

		public async Task Log(LogInfo logInfo)
		{
			// Copying under the lock lets observers subscribe or unsubscribe during delivery, even
			// from inside Receive, without disturbing the loop. An exception from one observer
			// propagates to the caller, and later observers in the snapshot are skipped.
			ILogObserver[] snapshot;
			lock (observers)
			{
				snapshot = observers.ToArray();
			}

			if (snapshot.Length > 0)
			{
				foreach (var observer in snapshot)
				{
					await observer.Receive(logInfo);
				}
			}
		}

		/// <summary>
		/// Returned by Subscribe; disposing it removes the observer from the shared list, acting at
		/// most once per handle.
		/// </summary>
		private class LogUnsubscriber : IDisposable
		{
			private readonly List<ILogObserver> observers;
			private readonly ILogObserver observer;

			private bool disposed;

			public LogUnsubscriber(List<ILogObserver> observers, ILogObserver observer)
			{
				this.observers = observers;
				this.observer = observer;
			}

			/// <summary>
			/// The finalizer passes false, so a handle collected without being disposed leaves its
			/// observer subscribed.
			/// </summary>
			~LogUnsubscriber()
			{
				Dispose(false);
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			private void Dispose(bool disposing)
			{
				if (!disposed)
				{
					if (disposing)
					{
						lock (observers)
						{
							if (observer != null && observers.Contains(observer))
							{
								observers.Remove(observer);
							}
						}
					}

					disposed = true;
				}
			}
		}
	}
}
