/*
 * Asks for changes to one component, identified by extension Nid and component Guid, to be rolled
 * back. Both values are fixed at construction, and the reply is a RollbackComponentChangesResult.
 */
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;
using System;
using UniformResourceName;

namespace ExtensionsBridge.Messages.Commands;

/// <summary>
/// Identifies one component within an extension whose unsaved changes should be discarded.
/// </summary>
public class RollbackComponentChangesCommand : Command<ReturnAddressHeader<RollbackComponentChangesResult>>
{
    public Guid ComponentUid { get; }

    public Nid ExtensionNid { get; }

    /// <summary>
    /// Parameter order is extension, then component, which differs from the property order; named
    /// arguments avoid swapping them.
    /// </summary>
    public RollbackComponentChangesCommand(IMessageChannel<RollbackComponentChangesResult> channel, Nid extensionNid,
        Guid componentUid) : base(new ReturnAddressHeader<RollbackComponentChangesResult>(channel))
    {
        ComponentUid = componentUid;
        ExtensionNid = extensionNid;
    }
}
