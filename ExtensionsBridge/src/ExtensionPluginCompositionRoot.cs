using System.Collections.Immutable;
using UniformResourceName;

namespace ExtensionsBridge;

/// <summary>
/// The contract each extension plugin that the host loads derives from; the bridge routes the
/// commands for an extension to the root with its Nid.
/// </summary>
public abstract class ExtensionPluginCompositionRoot
{
    public abstract Nid Nid { get; }

    /// <summary>
    /// True when the extension's library manager started from the manifest.
    /// </summary>
    public abstract Task<bool> InitializeLibraryManager(string fortManifestFilePath);

    public abstract Task Reset();

    public abstract Task<bool> SaveComponent(Guid componentUid);

    public abstract Task<bool> RollbackComponentChanges(Guid componentUid);

    /// <summary>
    /// The component's file paths after the rename, or null when it was not renamed.
    /// </summary>
    public abstract Task<ImmutableArray<string>?> RenameComponent(Guid componentUid, string newName);
}
