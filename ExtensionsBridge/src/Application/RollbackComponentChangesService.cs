/*
 * Answers a rollback command by routing it to the extension with the command's Nid and turning its
 * boolean answer into a result.
 */
using AgentModel.Contract;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;

namespace ExtensionsBridge.Application;

internal class RollbackComponentChangesService : ExtensionCommandService, IRollbackComponentChangesService
{
    public RollbackComponentChangesService(
        IExtensions extensions,
        ITimeoutProvider timeoutProvider,
        IReturnAddress returnAddress,
        IAgent<Exception> errorHandler) : base(extensions, timeoutProvider, returnAddress, errorHandler)
    {
    }

    /// <summary>
    /// An unknown Nid, a false answer and a timeout all produce the same failure result.
    /// </summary>
    public Task Handle(RollbackComponentChangesCommand command) =>
        Reply(command.ExtensionNid, command.Header, RollbackComponentChangesResult.AsFailure(), async extension =>
            await extension.RollbackComponentChanges(command.ComponentUid)
                ? RollbackComponentChangesResult.AsSuccess()
                : RollbackComponentChangesResult.AsFailure());
}
