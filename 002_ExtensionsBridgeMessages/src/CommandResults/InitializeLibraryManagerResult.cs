/*
 * Result of library manager initialization, reporting one CommandResultStatus set at construction.
 */
using MessageBus;
using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.CommandResults;

public sealed class InitializeLibraryManagerResult(CommandResultStatus status) : Message
{
    public CommandResultStatus Status { get; } = status;
}
