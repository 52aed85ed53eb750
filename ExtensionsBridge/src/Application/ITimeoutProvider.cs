/*
 * Starts a Timeout that runs the callback once after the given milliseconds unless stopped first.
 */
using AgentModel.Contract;
using Timeout = AgentModel.Timeout;

namespace ExtensionsBridge.Application;

internal interface ITimeoutProvider
{
    Timeout Start(int timeout, Func<Task> callback, IAgent<Exception> errorHandler);
}
