/*
 * Contract for handling a library-manager initialization command, implemented by
 * InitializeExtensionService.
 */
using ExtensionsBridge.Messages.Commands;

namespace ExtensionsBridge.Application;

internal interface IInitializeExtensionService
{
    Task Handle(InitializeLibraryManagerCommand command);
}
