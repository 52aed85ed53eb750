// Stands in for an extension plugin that the host editor loads, which can't be had here: it keeps the
// components that a manifest lists for its Nid and renames their files in <manifest folder>/<nid>/.
using System.Collections.Immutable;
using ExtensionsBridge;
using UniformResourceName;

public class FolderExtension : ExtensionPluginCompositionRoot
{
    public FolderExtension(Nid nid)
    {
        Nid = nid;
    }

    public override Nid Nid { get; }

    /// <summary>
    /// Each non-blank line of the manifest reads NID COMPONENT-UID COMPONENT-NAME; false when a line
    /// does not read.
    /// </summary>
    public override async Task<bool> InitializeLibraryManager(string fortManifestFilePath)
    {
        var components = new Dictionary<Guid, string>();
        foreach (var line in await File.ReadAllLinesAsync(fortManifestFilePath))
        {
            var fields = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (fields.Length == 0)
            {
                continue;
            }
            if (fields.Length < 3 || !Guid.TryParse(fields[1], out var componentUid))
            {
                return false;
            }
            if (fields[0] == Nid.ToString())
            {
                components[componentUid] = fields[2];
            }
        }
        _components = components;
        _folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fortManifestFilePath))!, Nid.ToString());
        return true;
    }

    public override Task Reset()
    {
        _components = new();
        return Task.CompletedTask;
    }

    public override Task<bool> SaveComponent(Guid componentUid) => Task.FromResult(_components.ContainsKey(componentUid));

    public override Task<bool> RollbackComponentChanges(Guid componentUid) => Task.FromResult(_components.ContainsKey(componentUid));

    public override Task<ImmutableArray<string>?> RenameComponent(Guid componentUid, string newName)
    {
        if (!_components.TryGetValue(componentUid, out var oldName))
        {
            return Task.FromResult<ImmutableArray<string>?>(null);
        }
        var filePaths = Directory.GetFiles(_folder)
            .Where(path => Path.GetFileNameWithoutExtension(path) == oldName)
            .Select(path =>
            {
                var newPath = Path.Combine(_folder, newName + Path.GetExtension(path));
                File.Move(path, newPath);
                return newPath;
            })
            .ToImmutableArray();
        _components[componentUid] = newName;
        return Task.FromResult<ImmutableArray<string>?>(filePaths);
    }

    private Dictionary<Guid, string> _components = new();
    private string _folder = "";
}
