// Stands in for the MessageBus library, which no registry serves.
using MessageBus.MessageHeaders;

namespace MessageBus
{
    public abstract class Message
    {
    }

    public abstract class Event : Message
    {
    }

    public abstract class Command<THeader> : Message
    {
        protected Command(THeader header)
        {
            Header = header;
        }

        public THeader Header { get; }
    }

    public interface IMessageChannel<T>
    {
        Task Send(T message);
    }

    public interface IMessageEndPoint
    {
        Task Handle(Message message);

        bool CanHandle(Event @event);

        Task UnhandledError(Exception exception);
    }

    /// <summary>
    /// Hands each message to the handler registered for its type; an exception from the handler,
    /// or a message with no handler, goes to UnhandledError.
    /// </summary>
    public abstract class MessageEndPoint
    {
        protected void RegisterCommandHandler<TCommand>(Func<TCommand, Task> handler) where TCommand : Message
        {
            _handlers[typeof(TCommand)] = message => handler((TCommand)message);
        }

        public async Task Handle(Message message)
        {
            if (!_handlers.TryGetValue(message.GetType(), out var handler))
            {
                await UnhandledError(new InvalidOperationException($"No handler for {message.GetType().Name}."));
                return;
            }
            try
            {
                await handler(message);
            }
            catch (Exception exception)
            {
                await UnhandledError(exception);
            }
        }

        public abstract Task UnhandledError(Exception exception);

        private readonly Dictionary<Type, Func<Message, Task>> _handlers = new();
    }

    public interface IReturnAddress
    {
        Task Send<TMessage>(ReturnAddressHeader<TMessage> header, TMessage message);
    }

    /// <summary>
    /// Sends a reply on the channel its header names.
    /// </summary>
    public class ReturnAddress : IReturnAddress
    {
        public Task Send<TMessage>(ReturnAddressHeader<TMessage> header, TMessage message) => header.Channel.Send(message);
    }
}

namespace MessageBus.MessageHeaders
{
    public class ReturnAddressHeader<T>
    {
        public ReturnAddressHeader(IMessageChannel<T> channel)
        {
            Channel = channel;
        }

        public IMessageChannel<T> Channel { get; }
    }
}
