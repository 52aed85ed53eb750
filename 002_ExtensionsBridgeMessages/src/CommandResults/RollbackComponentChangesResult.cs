/*
 * Result of a component rollback. The private constructor means instances are created only through
 * AsSuccess or AsFailure, which set IsFailure.
 */
using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class RollbackComponentChangesResult : Message
{
    private RollbackComponentChangesResult(bool isFailure = false)
    {
        IsFailure = isFailure;
    }

    public bool IsFailure { get; }

    public static RollbackComponentChangesResult AsSuccess() => new RollbackComponentChangesResult();
    public static RollbackComponentChangesResult AsFailure() => new RollbackComponentChangesResult(isFailure: true);
}
