/*
 * Defines the callback through which each published log entry reaches an observer asynchronously.
 */
using System.Threading.Tasks;

namespace DaldeZo.Library.Logger
{
	public interface ILogObserver
	{
		Task Receive(LogInfo item);
	}
}
