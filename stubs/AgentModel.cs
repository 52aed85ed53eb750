// Stands in for the AgentModel library, which no registry serves.
using AgentModel.Contract;

namespace AgentModel.Contract
{
    public interface IAgent<T>
    {
        Task Send(T message);
    }
}

namespace AgentModel
{
    /// <summary>
    /// Runs a callback once after a number of milliseconds unless stopped first.
    /// </summary>
    public sealed class Timeout
    {
        public static Timeout Start(int timeout, Func<Task> callback, IAgent<Exception> errorHandler)
        {
            var result = new Timeout();
            _ = result.Run(timeout, callback, errorHandler);
            return result;
        }

        public static Timeout AsInfinite() => new();

        /// <summary>
        /// True when the callback had not begun, so it never will.
        /// </summary>
        public bool Stop() => Interlocked.CompareExchange(ref _state, Stopped, Pending) != Fired;

        private async Task Run(int timeout, Func<Task> callback, IAgent<Exception> errorHandler)
        {
            await Task.Delay(timeout);
            if (Interlocked.CompareExchange(ref _state, Fired, Pending) != Pending)
            {
                return;
            }
            try
            {
                await callback();
            }
            catch (Exception exception)
            {
                await errorHandler.Send(exception);
            }
        }

        private const int Pending = 0;
        private const int Stopped = 1;
        private const int Fired = 2;
        private int _state = Pending;
    }
}
