/*
 * Outcome values reported by InitializeLibraryManagerResult: succeeded, failed or rejected.
 */
namespace ExtensionsBridge.Messages;

/// <summary>
/// Rejected is separate from Failed, letting a caller tell a refused command from one that failed.
/// </summary>
public enum CommandResultStatus
{
    Succeeded,
    Failed,
    Rejected
}
