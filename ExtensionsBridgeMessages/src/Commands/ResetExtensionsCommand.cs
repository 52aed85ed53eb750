/*
 * Asks for extensions to be reset. The command carries no data beyond the return channel for its
 * ResetExtensionsResult.
 */
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace ExtensionsBridge.Messages.Commands;

/// <summary>
/// Carries no payload beyond its return address.
/// </summary>
public class ResetExtensionsCommand : Command<ReturnAddressHeader<ResetExtensionsResult>>
{
    /// <summary>
    /// The result arrives on this channel as a ResetExtensionsResult.
    /// </summary>
    public ResetExtensionsCommand(IMessageChannel<ResetExtensionsResult> channel) : base(
        new ReturnAddressHeader<ResetExtensionsResult>(channel))
    {
    }
}
