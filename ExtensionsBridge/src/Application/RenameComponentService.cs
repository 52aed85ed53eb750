/*
 * Answers a rename command by routing it to the extension with the command's Nid and reporting the
 * component's new file paths.
 */
using AgentModel.Contract;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;

namespace ExtensionsBridge.Application;

internal class RenameComponentService : ExtensionCommandService, IRenameComponentService
{
    public RenameComponentService(
        IExtensions extensions,
        ITimeoutProvider timeoutProvider,
        IReturnAddress returnAddress,
        IAgent<Exception> errorHandler) : base(extensions, timeoutProvider, returnAddress, errorHandler)
    {
    }

    /// <summary>
    /// A null from the extension becomes failure. An empty array still counts as success, and the
    /// reply carries the command's component Uid.
    /// </summary>
    public Task Handle(RenameComponentCommand command) =>
        Reply(command.ExtensionNid, command.Header, RenameComponentResult.AsFailure(), async extension =>
            await extension.RenameComponent(command.ComponentUId, command.NewName) is { } filePaths
                ? RenameComponentResult.AsSuccess(command.ComponentUId, filePaths)
                : RenameComponentResult.AsFailure());
}
