using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class ResetExtensionsResult : Message
{
    public bool IsFailure { get; }

    /// <summary>
    /// Omitting the argument means success.
    /// </summary>
    public ResetExtensionsResult(bool isFailure = false) => IsFailure = isFailure;
}
