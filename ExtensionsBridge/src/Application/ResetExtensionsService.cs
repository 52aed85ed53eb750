/*
 * Answers a reset command by resetting every extension, with no Nid lookup.
 */
using AgentModel.Contract;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;

namespace ExtensionsBridge.Application;

internal class ResetExtensionsService : ExtensionCommandService, IResetExtensionsService
{
    public ResetExtensionsService(
        IExtensions extensions,
        ITimeoutProvider timeoutProvider,
        IReturnAddress returnAddress,
        IAgent<Exception> errorHandler) : base(extensions, timeoutProvider, returnAddress, errorHandler)
    {
    }

    /// <summary>
    /// The failure result is sent only if the reset has not completed when the timeout passes.
    /// Success is built only after every extension's reset has finished.
    /// </summary>
    public Task Handle(ResetExtensionsCommand command) =>
        Reply(command.Header, new ResetExtensionsResult(isFailure: true), async () =>
        {
            await Extensions.Reset();
            return new ResetExtensionsResult();
        });
}
