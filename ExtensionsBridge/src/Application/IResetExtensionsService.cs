/*
 * Contract for handling a reset-all-extensions command, implemented by ResetExtensionsService.
 */
using ExtensionsBridge.Messages.Commands;

namespace ExtensionsBridge.Application;

internal interface IResetExtensionsService
{
    Task Handle(ResetExtensionsCommand command);
}
