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
    /// </summary>
    public SaveComponentCommand(IMessageChannel<SaveComponentResult> channel, Nid extensionNid, Guid componentUid) :
        base(new ReturnAddressHeader<SaveComponentResult>(channel))
    {
        ComponentUid = componentUid;
        ExtensionNid = extensionNid;
    }
}
