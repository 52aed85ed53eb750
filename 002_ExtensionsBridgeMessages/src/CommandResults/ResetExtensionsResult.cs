/*
 * Result of an extensions reset. Omitting the argument means success.
 */
using MessageBus;
using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.CommandResults;

public class ResetExtensionsResult(bool isFailure = false) : Message
{
    public bool IsFailure { get; } = isFailure;
}
