using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class SaveComponentResult : Message
{
    public static SaveComponentResult AsSuccess() => new (isFailure: false);
    public static SaveComponentResult AsFailure() => new (isFailure: true);
    
    /// <summary>
    /// Private, so results are created only through AsSuccess or AsFailure.
    /// </summary>
    private SaveComponentResult(bool isFailure = false)
    {
        IsFailure = isFailure;
    }
}
