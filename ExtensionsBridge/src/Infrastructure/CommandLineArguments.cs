/*
 * Sets IsDebug when any argument, after stripping leading slashes or dashes, equals "debug" in any
 * letter case; null arguments give false.
 */
namespace ExtensionsBridge.Infrastructure;

internal class CommandLineArguments
{
    public bool IsDebug { get; }

    public CommandLineArguments(string[]? args)
    {
        var trimmedArgs = args?.Select(item => item.TrimStart('/', '-')).ToArray() ?? [];
        IsDebug = trimmedArgs.Any(item => string.Equals(item, "debug", StringComparison.InvariantCultureIgnoreCase));
    }
}
