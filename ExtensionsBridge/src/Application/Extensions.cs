/*
 * Holds the loaded extension roots, finds one by Nid for the command services, and sends
 * initialization and reset to all of them at once.
 */
using AgentModel.Contract;
using EditorModule.MessageSystem;
using UniformResourceName;

namespace ExtensionsBridge.Application;

internal class Extensions : IExtensions
{
    public Extensions(IEnumerable<ExtensionPluginCompositionRoot> extensions, IAgent<LogMessage> logAgent)
    {
        _extensions = extensions.ToList();
        _logAgent = logAgent;
    }

    public async Task<ExtensionPluginCompositionRoot?> Find(Nid extensionNid)
    {
        // Nid is a record, so it compares by Value. With duplicate Nids, the first root in load
        // order wins.
        var extension = _extensions.FirstOrDefault(item => item.Nid == extensionNid);
        if (extension is null)
        {
            await _logAgent.Send(new LogMessage($"No extension has the Nid {extensionNid}."));
        }
        return extension;
    }

    public async Task<bool> InitializeLibraryManager(string fortManifestFilePath)
    {
        // All extensions start together. An empty list gives true, and an exception from any
        // extension is rethrown by the await.
        var results = await Task.WhenAll(_extensions.Select(item => item.InitializeLibraryManager(fortManifestFilePath)));
        return results.All(item => item);
    }

    public Task Reset() => Task.WhenAll(_extensions.Select(item => item.Reset()));

    private readonly List<ExtensionPluginCompositionRoot> _extensions;
    private readonly IAgent<LogMessage> _logAgent;
}
