using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace ExtensionsBridge.Messages.Commands;

/// <summary>
/// The return address header is typed to ResetExtensionsResult, so the reply sent back for this
/// command is expected to be that result type.
/// </summary>
public class ResetExtensionsCommand : Command<ReturnAddressHeader<ResetExtensionsResult>>
{
    public ResetExtensionsCommand(IMessageChannel<ResetExtensionsResult> channel) : base(new(channel))
    {
    }
}
