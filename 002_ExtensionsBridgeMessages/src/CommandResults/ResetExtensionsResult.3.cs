using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class ResetExtensionsResult : Message
{
    /// <summary>
    /// Omitting the argument yields a success result; pass true to report failure.
    /// </summary>
    public ResetExtensionsResult(bool isFailure = false)
    {
        IsFailure = isFailure;
    }
}
