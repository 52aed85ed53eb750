/*
 * Routes each command type to the Handle method of one application service, registered with the
 * MessageEndPoint base in the constructor. Exceptions that reach UnhandledError are passed to the
 * injected error agent.
 */
using MessageBus;
using AgentModel.Contract;
using ExtensionsBridge.Application;
using ExtensionsBridge.Messages.Commands;

namespace ExtensionsBridge.Infrastructure;

internal class MessageAdapter : MessageEndPoint
{
    /// <summary>
    /// InjectModule binds every one of these services as a singleton, so each command type keeps
    /// the same handler instance for every message this adapter receives.
    /// </summary>
    public MessageAdapter(
        IAgent<Exception> errorHandler,
        ISaveComponentService saveComponentService,
        IResetExtensionsService resetExtensionsService,
        IInitializeExtensionService initializeLibraryManagerService,
        IRollbackComponentChangesService rollbackComponentChangesService,
        IRenameComponentService renameComponentService)
    {
        _errorHandler = errorHandler;
        RegisterCommandHandler<SaveComponentCommand>(saveComponentService.Handle);
        RegisterCommandHandler<ResetExtensionsCommand>(resetExtensionsService.Handle);
        // This command type goes to the service injected as IInitializeExtensionService.
        RegisterCommandHandler<InitializeLibraryManagerCommand>(initializeLibraryManagerService.Handle);
        RegisterCommandHandler<RollbackComponentChangesCommand>(rollbackComponentChangesService.Handle);
        RegisterCommandHandler<RenameComponentCommand>(renameComponentService.Handle);
    }

    public override Task UnhandledError(Exception exception) => _errorHandler.Send(exception);

    private readonly IAgent<Exception> _errorHandler;
}
