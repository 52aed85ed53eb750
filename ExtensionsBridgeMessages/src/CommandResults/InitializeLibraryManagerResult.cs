/*
 * Result of library manager initialization, reporting one CommandResultStatus set at construction.
 */
using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

/// <summary>
/// Reports a three-way status rather than the boolean flag used by the other results.
/// </summary>
public sealed class InitializeLibraryManagerResult : Message
{
    public CommandResultStatus Status { get; }

    public InitializeLibraryManagerResult(CommandResultStatus status)
    {
        Status = status;
    }
}
