using UniformResourceName;

namespace ExtensionsBridge.Application;

internal interface IExtensions
{
    /// <summary>
    /// Null when no extension has the Nid; the log agent is then told which Nid was asked for.
    /// </summary>
    Task<ExtensionPluginCompositionRoot?> Find(Nid extensionNid);

    /// <summary>
    /// True when every extension initializes from the manifest.
    /// </summary>
    Task<bool> InitializeLibraryManager(string fortManifestFilePath);

    Task Reset();
}
