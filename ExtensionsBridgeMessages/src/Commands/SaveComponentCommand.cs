/*
 * Asks for one component, identified by extension Nid and component Guid, to be saved. Both values
 * are set once through the constructor, and the reply goes to the channel.
 */
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;
using System;
using UniformResourceName;

namespace ExtensionsBridge.Messages.Commands;

/// <summary>
/// Asks the bridge to persist one component of the given extension.
/// </summary>
public class SaveComponentCommand : Command<ReturnAddressHeader<SaveComponentResult>>
{
    public Guid ComponentUid { get; }

    public Nid ExtensionNid { get; }

    /// <summary>
    /// Takes the extension before the component, matching RollbackComponentChangesCommand.
    /// The reply goes to the given channel; the extension Nid and component Uid identify which
    /// component of which extension to save.
    /// </summary>
    public SaveComponentCommand(IMessageChannel<SaveComponentResult> channel, Nid extensionNid, Guid componentUid) :
        base(new ReturnAddressHeader<SaveComponentResult>(channel))
    {
        ComponentUid = componentUid;
        ExtensionNid = extensionNid;
    }
}
