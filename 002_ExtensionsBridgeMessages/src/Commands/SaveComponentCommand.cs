/*
 * Asks for one component, identified by extension Nid and component Guid, to be saved. Both values
 * are set once through the constructor, and the reply goes to the channel.
 */
using MessageBus;

using MessageBus.MessageHeaders;
using UniformResourceName;
using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.Commands;

public class SaveComponentCommand(IMessageChannel<SaveComponentResult> channel, Nid extensionNid, Guid componentUid)
    : Command<ReturnAddressHeader<SaveComponentResult>>(new ReturnAddressHeader<SaveComponentResult>(channel))
{
    public Guid ComponentUid { get; } = componentUid;
    public Nid ExtensionNid { get; } = extensionNid;
}
