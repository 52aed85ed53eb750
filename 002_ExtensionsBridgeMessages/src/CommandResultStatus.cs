/*
 * Outcome values reported by InitializeLibraryManagerResult: succeeded, failed or rejected.
 */
namespace ExtensionsBridge.Messages;

public enum CommandResultStatus
{
    Succeeded,
    Failed,
    Rejected,
}
