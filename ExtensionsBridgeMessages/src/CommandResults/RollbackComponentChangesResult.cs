/*
 * Result of a component rollback. The private constructor means instances are created only through
 * AsSuccess or AsFailure, which set IsFailure.
 */
using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class RollbackComponentChangesResult : Message
{
    public bool IsFailure { get; }

    /// <summary>
    /// Private so instances come only from AsFailure or AsSuccess.
    /// </summary>
    private RollbackComponentChangesResult(bool isFailure = false) => IsFailure = isFailure;

    public static RollbackComponentChangesResult AsFailure() => new(true);

    public static RollbackComponentChangesResult AsSuccess() => new(false);
}
