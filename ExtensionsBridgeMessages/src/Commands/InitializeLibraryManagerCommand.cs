/*
 * Carries the manifest file path for starting the library manager. The result channel is wrapped
 * in a ReturnAddressHeader that is handed to the base Command.
 */
using ExtensionsBridge.Messages.CommandResults;
using MessageBus;
using MessageBus.MessageHeaders;

namespace ExtensionsBridge.Messages.Commands;

/// <summary>
/// Command that asks the bridge to initialise the library manager; the result comes back on the
/// channel wrapped in the return address header.
/// </summary>
public sealed class InitializeLibraryManagerCommand : Command<ReturnAddressHeader<InitializeLibraryManagerResult>>
{
    public string FortManifestFilePath { get; }

    /// <summary>
    /// The path is stored as given, with no check that it is non-null or that the file exists.
    /// </summary>
    public InitializeLibraryManagerCommand(IMessageChannel<InitializeLibraryManagerResult> channel,
        string fortManifestFilePath) : base(new ReturnAddressHeader<InitializeLibraryManagerResult>(channel))
    {
        FortManifestFilePath = fortManifestFilePath;
    }
}
