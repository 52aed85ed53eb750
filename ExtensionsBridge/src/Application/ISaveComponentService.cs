/*
 * Contract for handling a component save command, implemented by SaveComponentService.
 */
using ExtensionsBridge.Messages.Commands;

namespace ExtensionsBridge.Application;

internal interface ISaveComponentService
{
    Task Handle(SaveComponentCommand command);
}
