/*
 * Result of saving a component. A private constructor leaves AsSuccess and AsFailure as the only
 * way to build one, and IsFailure cannot change afterwards.
 */
using MessageBus;

using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.CommandResults;

public class SaveComponentResult : Message
{
    private SaveComponentResult(bool isFailure = false)
    {
        IsFailure = isFailure;
    }

    public bool IsFailure { get; }

    public static SaveComponentResult AsSuccess() => new SaveComponentResult();
    public static SaveComponentResult AsFailure() => new SaveComponentResult(isFailure: true);
}
