/*
 * Answers a library-manager initialization command. It rejects a path with no file; otherwise it
 * asks every extension to initialize and maps their combined answer to a status.
 */
using AgentModel.Contract;
using ExtensionsBridge.Messages;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;

namespace ExtensionsBridge.Application;

internal class InitializeExtensionService : ExtensionCommandService, IInitializeExtensionService
{
    public InitializeExtensionService(
        IExtensions extensions,
        ITimeoutProvider timeoutProvider,
        IReturnAddress returnAddress,
        IAgent<Exception> errorHandler) : base(extensions, timeoutProvider, returnAddress, errorHandler)
    {
    }

    /// <summary>
    /// A manifest path with no file behind it is rejected at once.
    /// </summary>
    public Task Handle(InitializeLibraryManagerCommand command)
    {
        // This check runs before any timeout starts, so a missing file is answered with Rejected
        // at once. File.Exists also returns false for a null or empty path.
        if (!File.Exists(command.FortManifestFilePath))
        {
            return Send(command.Header, new InitializeLibraryManagerResult(CommandResultStatus.Rejected));
        }
        // Failed covers both an extension answering false and no answer within the timeout, so a
        // caller cannot tell those two apart.
        return Reply(command.Header, new InitializeLibraryManagerResult(CommandResultStatus.Failed), async () =>
            new InitializeLibraryManagerResult(await Extensions.InitializeLibraryManager(command.FortManifestFilePath)
                ? CommandResultStatus.Succeeded
                : CommandResultStatus.Failed));
    }
}
