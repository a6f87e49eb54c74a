/*
 * Contract for running a callback as a task, given a context string alongside the action.
 */
using System.Threading.Tasks;

namespace PrideZa.Diagnostics
{
	public interface IActionInvoker
	{
		Task InvokeAction(string exceptionContext, System.Action callBackAction);
	}
}
