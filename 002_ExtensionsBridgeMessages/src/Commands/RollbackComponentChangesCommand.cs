/*
 * Asks for changes to one component, identified by extension Nid and component Guid, to be rolled
 * back. Both values are fixed at construction, and the reply is a RollbackComponentChangesResult.
 */
using MessageBus;

using MessageBus.MessageHeaders;
using UniformResourceName;
using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.Commands;

public class RollbackComponentChangesCommand(IMessageChannel<RollbackComponentChangesResult> channel, Nid extensionNid, Guid componentUid)
    : Command<ReturnAddressHeader<RollbackComponentChangesResult>>(new ReturnAddressHeader<RollbackComponentChangesResult>(channel))
{
    public Guid ComponentUid { get; } = componentUid;
    public Nid ExtensionNid { get; } = extensionNid;
}
