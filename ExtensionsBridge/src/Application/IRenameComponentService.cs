/*
 * Contract for handling a component rename command, implemented by RenameComponentService.
 */
using ExtensionsBridge.Messages.Commands;

namespace ExtensionsBridge.Application;

internal interface IRenameComponentService
{
    Task Handle(RenameComponentCommand command);
}
