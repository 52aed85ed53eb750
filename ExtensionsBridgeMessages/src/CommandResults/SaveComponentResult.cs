/*
 * Result of saving a component. A private constructor leaves AsSuccess and AsFailure as the only
 * way to build one, and IsFailure cannot change afterwards.
 */
using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class SaveComponentResult : Message
{
    public bool IsFailure { get; }

    /// <summary>
    /// Private so the factory methods are the only way to build a result.
    /// </summary>
    private SaveComponentResult(bool isFailure = false) => IsFailure = isFailure;

    public static SaveComponentResult AsFailure() => new(true);

    public static SaveComponentResult AsSuccess() => new(false);
}
