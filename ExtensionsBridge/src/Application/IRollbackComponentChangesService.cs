/*
 * Contract for handling a component rollback command, implemented by
 * RollbackComponentChangesService.
 */
using ExtensionsBridge.Messages.Commands;

namespace ExtensionsBridge.Application;

internal interface IRollbackComponentChangesService
{
    Task Handle(RollbackComponentChangesCommand command);
}
