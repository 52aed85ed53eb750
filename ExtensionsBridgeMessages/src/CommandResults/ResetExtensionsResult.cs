/*
 * Result of an extensions reset. Omitting the argument means success.
 */
using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class ResetExtensionsResult : Message
{
    public bool IsFailure { get; }

    /// <summary>
    /// Omitting the argument means success.
    /// Pass true to report failure.
    /// </summary>
    public ResetExtensionsResult(bool isFailure = false) => IsFailure = isFailure;
}
