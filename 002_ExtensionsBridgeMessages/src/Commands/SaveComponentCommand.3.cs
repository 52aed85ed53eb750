using System;
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;
using UniformResourceName;

namespace ExtensionsBridge.Messages.Commands;

public partial class SaveComponentCommand : Command<ReturnAddressHeader<SaveComponentResult>>
{
    /// <summary>
    /// The reply goes to the given channel; the extension Nid and component Uid identify which
    /// component of which extension to save.
    /// </summary>
    public SaveComponentCommand(IMessageChannel<SaveComponentResult> channel, Nid extensionNid, Guid componentUid)
        : base(new(channel))
    {
        ComponentUid = componentUid;
        ExtensionNid = extensionNid;
    }
}
