/*
 * Asks for a component, found by its Guid within the extension named by a Nid, to be renamed. All
 * three properties are required, so every object initializer must set them.
 */
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;
using System;
using UniformResourceName;

namespace ExtensionsBridge.Messages.Commands;

/// <summary>
/// Unlike the other commands, the payload is set through required init properties, so an object
/// initialiser must supply all three.
/// </summary>
public class RenameComponentCommand : Command<ReturnAddressHeader<RenameComponentResult>>
{
    public required Guid ComponentUId { get; init; }

    public required Nid ExtensionNid { get; init; }

    public required string NewName { get; init; }

    /// <summary>
    /// Only the return channel is passed here; the constructor cannot enforce the required members
    /// on its own.
    /// </summary>
    public RenameComponentCommand(IMessageChannel<RenameComponentResult> returnChannel) : base(
        new ReturnAddressHeader<RenameComponentResult>(returnChannel))
    {
    }
}
