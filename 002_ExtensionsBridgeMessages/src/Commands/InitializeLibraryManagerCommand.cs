/*
 * Carries the manifest file path for starting the library manager. The result channel is wrapped
 * in a ReturnAddressHeader that is handed to the base Command.
 */
using MessageBus;
using MessageBus.MessageHeaders;
using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.Commands;

public sealed class InitializeLibraryManagerCommand(IMessageChannel<InitializeLibraryManagerResult> channel, string fortManifestFilePath)
    : Command<ReturnAddressHeader<InitializeLibraryManagerResult>>(new ReturnAddressHeader<InitializeLibraryManagerResult>(channel))
{
    public string FortManifestFilePath { get; } = fortManifestFilePath;
}
