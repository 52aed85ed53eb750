/*
 * Answers a save command by routing it to the extension with the command's Nid and turning its
 * boolean answer into a result.
 */
using AgentModel.Contract;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;

namespace ExtensionsBridge.Application;

internal class SaveComponentService : ExtensionCommandService, ISaveComponentService
{
    public SaveComponentService(
        IExtensions extensions,
        ITimeoutProvider timeoutProvider,
        IReturnAddress returnAddress,
        IAgent<Exception> errorHandler) : base(extensions, timeoutProvider, returnAddress, errorHandler)
    {
    }

    /// <summary>
    /// An unknown Nid, a false answer and a timeout all produce the same failure result.
    /// </summary>
    public Task Handle(SaveComponentCommand command) =>
        Reply(command.ExtensionNid, command.Header, SaveComponentResult.AsFailure(), async extension =>
            await extension.SaveComponent(command.ComponentUid)
                ? SaveComponentResult.AsSuccess()
                : SaveComponentResult.AsFailure());
}
