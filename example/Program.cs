// The host's part, and no more: sets up Avalonia as the editor does, so that /debug reaches the
// bridge, hands the bridge one stand-in extension for each Nid argument, and sends it the commands
// read from standard input, printing each result as it arrives.
using AgentModel.Contract;
using Avalonia;
using Avalonia.Headless;
using EditorModule.MessageSystem;
using ExtensionsBridge;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;
using UniformResourceName;

AppBuilder.Configure<Application>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).SetupWithClassicDesktopLifetime(args);
// Unlike the editor, no dispatcher loop runs here, so awaits go on on the thread pool.
SynchronizationContext.SetSynchronizationContext(null);

var bridge = new CompositionRoot(
    new ConsoleAgent<Exception>(exception => $"error: {exception.Message}"),
    new ConsoleAgent<LogMessage>(message => $"log: {message.Text}"),
    new ReturnAddress(),
    args.Where(arg => !arg.StartsWith('/') && !arg.StartsWith('-')).Select(arg => new FolderExtension(new Nid(arg))).ToList());

while (Console.ReadLine() is { } line)
{
    Message? command = line.Split(' ', StringSplitOptions.RemoveEmptyEntries) switch
    {
        ["init", var path] => new InitializeLibraryManagerCommand(new ConsoleChannel<InitializeLibraryManagerResult>(), path),
        ["save", var nid, var uid] when Guid.TryParse(uid, out var componentUid) =>
            new SaveComponentCommand(new ConsoleChannel<SaveComponentResult>(), new Nid(nid), componentUid),
        ["rollback", var nid, var uid] when Guid.TryParse(uid, out var componentUid) =>
            new RollbackComponentChangesCommand(new ConsoleChannel<RollbackComponentChangesResult>(), new Nid(nid), componentUid),
        ["rename", var nid, var uid, var newName] when Guid.TryParse(uid, out var componentUid) =>
            new RenameComponentCommand(new ConsoleChannel<RenameComponentResult>())
            {
                ComponentUId = componentUid,
                ExtensionNid = new Nid(nid),
                NewName = newName
            },
        ["reset"] => new ResetExtensionsCommand(new ConsoleChannel<ResetExtensionsResult>()),
        _ => null
    };
    if (command is null)
    {
        Console.WriteLine("usage: init PATH | save NID UID | rollback NID UID | rename NID UID NEWNAME | reset");
        continue;
    }
    await bridge.Handle(command);
}

class ConsoleAgent<T>(Func<T, string> format) : IAgent<T>
{
    public Task Send(T message)
    {
        Console.WriteLine(format(message));
        return Task.CompletedTask;
    }
}

class ConsoleChannel<T> : IMessageChannel<T>
{
    /// <summary>
    /// Prints the result's type name and public properties.
    /// </summary>
    public Task Send(T message)
    {
        var properties = typeof(T).GetProperties().Select(property => $"{property.Name}={Format(property.GetValue(message))}");
        Console.WriteLine($"{typeof(T).Name} {string.Join(" ", properties)}");
        return Task.CompletedTask;
    }

    private static string? Format(object? value) =>
        value is IEnumerable<string> items ? $"[{string.Join(", ", items)}]" : value?.ToString();
}
