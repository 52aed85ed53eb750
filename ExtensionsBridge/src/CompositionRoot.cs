/*
 * Builds a Ninject kernel from InjectModule plus the error handler, log agent, return address and
 * plugin roots passed in by the host, then resolves MessageAdapter and forwards commands and
 * unhandled errors to it. CanHandle returns false for every event, so this endpoint takes commands
 * only.
 */
using AgentModel.Contract;
using ExtensionsBridge.Infrastructure;
using MessageBus;
using EditorModule.MessageSystem;
using Ninject;

namespace ExtensionsBridge;

public sealed class CompositionRoot : IMessageEndPoint
{
    public CompositionRoot(
        IAgent<Exception> errorHandler,
        IAgent<LogMessage> logAgent,
        IReturnAddress returnAddress,
        IEnumerable<ExtensionPluginCompositionRoot> extensions)
    {
        var kernel = new StandardKernel(new InjectModule());
        kernel.Bind<IAgent<Exception>>().ToConstant(errorHandler).InSingletonScope();
        kernel.Bind<IAgent<LogMessage>>().ToConstant(logAgent).InSingletonScope();
        kernel.Bind<IReturnAddress>().ToConstant(returnAddress).InSingletonScope();
        foreach (var pluginCompositionRoot in extensions)
        {
            // Each plugin root becomes a separate binding of the same type, so they can be taken
            // together through multi-injection such as IEnumerable.
            kernel.Bind<ExtensionPluginCompositionRoot>().ToConstant(pluginCompositionRoot).InSingletonScope();
        }
        _messageAdapter = kernel.Get<MessageAdapter>();
    }

    public Task Handle(Message command) => _messageAdapter.Handle(command);

    public bool CanHandle(Event @event) => false;

    public Task UnhandledError(Exception exception) => _messageAdapter.UnhandledError(exception);

    private readonly MessageAdapter _messageAdapter;
}
