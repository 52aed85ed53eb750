/*
 * Asks for a component, found by its Guid within the extension named by a Nid, to be renamed. All
 * three properties are required, so every object initializer must set them.
 */
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;
using UniformResourceName;

namespace ExtensionsBridge.Messages.Commands;

public class RenameComponentCommand(IMessageChannel<RenameComponentResult> returnChannel)
    : Command<ReturnAddressHeader<RenameComponentResult>>(new ReturnAddressHeader<RenameComponentResult>(returnChannel))
{
    public required Guid ComponentUId { get; init; }
    public required Nid ExtensionNid { get; init; }
    public required string NewName { get; init; }
}
