/*
 * Declares the logger contract: observers subscribe to receive entries, each level method returns
 * a Task, and Log takes an already built LogInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DaldeZo.Library.Logger
{
	/// <summary>
	/// The logger that callers reach through LogObservable.Instance. The caller details are filled in
	/// by the compiler for every level except Trace and Warning.
	/// </summary>
	public interface ILogObservable
	{
		/// <summary>
		/// Returns an IDisposable handle kept by the subscriber; Unsubscribe below takes the
		/// observer itself.
		/// </summary>
		IDisposable Subscribe(ILogObserver observer);

		void Unsubscribe(ILogObserver observer);

		Task Trace(string info, string additionalData = null);

		Task Debug(string info, string additionalData = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

		Task Info(string info, string additionalData = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

		Task Warning(string info, string additionalData = null);

		Task Error(string info, string additionalData = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Here info comes after the caller-info parameters, so pass it by name, as in info: text;
		/// passing it by position would need explicit memberName, path and line values that replace
		/// the compiler-filled ones.
		/// </summary>
		Task ErrorException(Exception exception, string additionalData = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0, string info = "");

		Task Fatal(string info, string additionalData = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

		/// <summary>
		/// Same parameter order as ErrorException, so info is best passed by name here too.
		/// </summary>
		Task FatalException(Exception exception, string additionalData = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0, string info = "");

		Task Log(LogInfo logInfo);
	}
}
