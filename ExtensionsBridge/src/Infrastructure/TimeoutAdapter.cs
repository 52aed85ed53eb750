/*
 * Starts real timeouts through AgentModel.Timeout unless the app was launched with a debug switch.
 * In that case an infinite timeout is returned, and the callback and error handler are not used.
 */
using ExtensionsBridge.Application;
using AgentModel;
using AgentModel.Contract;
using Timeout = AgentModel.Timeout;

namespace ExtensionsBridge.Infrastructure;

internal class TimeoutAdapter : ITimeoutProvider
{
    public TimeoutAdapter(CommandLineArguments args)
    {
        // The flag is read once here; later argument changes have no effect.
        _isDebug = args.IsDebug;
    }

    public Timeout Start(int timeout, Func<Task> callback, IAgent<Exception> errorHandler)
    {
        if (!_isDebug)
        {
            return Timeout.Start(timeout, callback, errorHandler);
        }
        else
        {
            return Timeout.AsInfinite();
        }
    }

    private readonly bool _isDebug;
}
