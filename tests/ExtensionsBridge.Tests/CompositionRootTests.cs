/*
 * Drives the bridge end to end through its composition root, using a folder-backed extension over
 * a fresh temp folder. It checks each command's reply, the log and error agents, and the debug
 * switch that turns timeouts off. Replies arrive on Reply channels whose Result the tests await.
 */
using System.Collections.Concurrent;
using AgentModel.Contract;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using EditorModule.MessageSystem;
using ExtensionsBridge.Application;
using ExtensionsBridge.Infrastructure;
using ExtensionsBridge.Messages;
using ExtensionsBridge.Messages.CommandResults;
using ExtensionsBridge.Messages.Commands;
using MessageBus;
using Ninject;
using UniformResourceName;
using Xunit;

namespace ExtensionsBridge.Tests;

public sealed class CompositionRootTests : IDisposable
{
    public CompositionRootTests()
    {
        Directory.CreateDirectory(Path.Combine(_folder, "alpha"));
        File.WriteAllText(Path.Combine(_folder, "alpha", "Door.xml"), "");
        // The manifest lists Door for alpha, then a blank line that is skipped, then a beta
        // component that alpha ignores. The malformed file's non-Guid second field makes
        // initialization return false.
        File.WriteAllText(Path.Combine(_folder, "manifest.txt"), $"alpha {Door} Door\n\nbeta {Guid.NewGuid()} Window\n");
        File.WriteAllText(Path.Combine(_folder, "malformed.txt"), "alpha not-a-guid Door\n");
        // The root is built without initializing, so alpha knows no components until a test calls
        // Initialize.
        _root = Bridge(new FolderExtension(Alpha));
    }

    public void Dispose() => Directory.Delete(_folder, recursive: true);

    /// <summary>
    /// A readable manifest succeeds. A missing file is rejected before any extension runs. The
    /// malformed file fails because its line has no Guid.
    /// </summary>
    [Theory]
    [InlineData("manifest.txt", CommandResultStatus.Succeeded)]
    [InlineData("missing.txt", CommandResultStatus.Rejected)]
    [InlineData("malformed.txt", CommandResultStatus.Failed)]
    public async Task InitializeAnswersFromTheManifest(string file, CommandResultStatus status)
    {
        var reply = new Reply<InitializeLibraryManagerResult>();
        await _root.Handle(new InitializeLibraryManagerCommand(reply, Path.Combine(_folder, file)));
        Assert.Equal(status, (await reply.Result).Status);
    }

    [Fact]
    public async Task SaveAnswersSuccessForALoadedComponent()
    {
        await Initialize();
        var reply = new Reply<SaveComponentResult>();
        await _root.Handle(new SaveComponentCommand(reply, Alpha, Door));
        Assert.False((await reply.Result).IsFailure);
    }

    [Fact]
    public async Task RollbackAnswersSuccessForALoadedComponent()
    {
        await Initialize();
        var reply = new Reply<RollbackComponentChangesResult>();
        await _root.Handle(new RollbackComponentChangesCommand(reply, Alpha, Door));
        Assert.False((await reply.Result).IsFailure);
    }

    [Fact]
    public async Task RenameAnswersTheRenamedFiles()
    {
        await Initialize();
        var reply = new Reply<RenameComponentResult>();
        await _root.Handle(new RenameComponentCommand(reply) { ComponentUId = Door, ExtensionNid = Alpha, NewName = "Gate" });
        var result = await reply.Result;
        Assert.False(result.IsFailure);
        Assert.Equal(Door, result.ComponentUId);
        // Door.xml is the only file named Door in alpha's folder, so exactly one path comes back,
        // now ending in Gate.xml.
        Assert.Equal(Path.Combine(_folder, "alpha", "Gate.xml"), Assert.Single(result.FilePaths));
    }

    [Fact]
    public async Task ResetForgetsTheLoadedComponents()
    {
        await Initialize();
        var reset = new Reply<ResetExtensionsResult>();
        var saved = new Reply<SaveComponentResult>();
        // The reset is handled before the save, so the save sees the emptied component map and
        // answers failure.
        await _root.Handle(new ResetExtensionsCommand(reset));
        await _root.Handle(new SaveComponentCommand(saved, Alpha, Door));
        Assert.False((await reset.Result).IsFailure);
        Assert.True((await saved.Result).IsFailure);
    }

    [Fact]
    public async Task AnExtensionWithoutTheComponentIsAnsweredWithFailures()
    {
        // Without Initialize, alpha has no components. Rollback answers false and rename answers
        // null, and both become failures.
        var rolledBack = new Reply<RollbackComponentChangesResult>();
        var renamed = new Reply<RenameComponentResult>();
        await _root.Handle(new RollbackComponentChangesCommand(rolledBack, Alpha, Door));
        await _root.Handle(new RenameComponentCommand(renamed) { ComponentUId = Door, ExtensionNid = Alpha, NewName = "Gate" });
        Assert.True((await rolledBack.Result).IsFailure);
        Assert.True((await renamed.Result).IsFailure);
    }

    [Fact]
    public async Task AnUnknownNidIsAnsweredWithFailureAndLogged()
    {
        var reply = new Reply<SaveComponentResult>();
        await _root.Handle(new SaveComponentCommand(reply, new Nid("gamma"), Door));
        Assert.True((await reply.Result).IsFailure);
        // Exactly one log line is expected, and it names the Nid that was not found.
        Assert.Contains("gamma", Assert.Single(_log.Messages).Text);
    }

    [Fact]
    public async Task AnExceptionReachesTheErrorAgentAndTheTimeoutAnswersFailure()
    {
        var reply = new Reply<SaveComponentResult>();
        await Bridge(new ThrowingExtension()).Handle(new SaveComponentCommand(reply, Alpha, Door));
        // The exception is expected at the error agent while the reply is still pending. The
        // failure then comes from the 10-second timeout, which fits inside Reply's 15-second wait.
        Assert.IsType<InvalidOperationException>(Assert.Single(_errors.Messages));
        Assert.False(reply.Result.IsCompleted);
        Assert.True((await reply.Result).IsFailure);
    }

    [Theory]
    [InlineData(new[] { "/debug" }, true)]
    [InlineData(new[] { "-debug" }, true)]
    [InlineData(new[] { "--Debug" }, true)]
    [InlineData(null, false)]
    public void CommandLineArgumentsReadTheDebugSwitch(string[]? args, bool isDebug)
    {
        // The switch is expected with a slash, one dash or two dashes, regardless of letter case
        // as in --Debug. Null arguments mean no debug.
        Assert.Equal(isDebug, new CommandLineArguments(args).IsDebug);
    }

    [Theory]
    [InlineData(null, true)]
    [InlineData("/debug", false)]
    public async Task TheDesktopLifetimeDebugSwitchTurnsTimeoutsOff(string? arg, bool fires)
    {
        // Args is set only while the kernel builds the provider and is reset to null afterwards,
        // because Lifetime is shared by every test.
        Lifetime.Args = arg is null ? [] : [arg];
        var timeouts = new StandardKernel(new InjectModule()).Get<ITimeoutProvider>();
        Lifetime.Args = null;
        var fired = new TaskCompletionSource();
        // A 1 ms timeout should fire well within the 500 ms race, but not at all when /debug was
        // given.
        timeouts.Start(1, () => Task.FromResult(fired.TrySetResult()), _errors);
        Assert.Equal(fires, await Task.WhenAny(fired.Task, Task.Delay(500)) == fired.Task);
    }

    private async Task Initialize()
    {
        var reply = new Reply<InitializeLibraryManagerResult>();
        await _root.Handle(new InitializeLibraryManagerCommand(reply, Path.Combine(_folder, "manifest.txt")));
        Assert.Equal(CommandResultStatus.Succeeded, (await reply.Result).Status);
    }

    private CompositionRoot Bridge(ExtensionPluginCompositionRoot extension) =>
        new(_errors, _log, new ReturnAddress(), [extension]);

    /// <summary>
    /// The host's desktop lifetime, as the editor sets it up; its context is left off this thread.
    /// </summary>
    private static ClassicDesktopStyleApplicationLifetime StartAvalonia()
    {
        // Capturing the context before setup and restoring it afterwards keeps awaits in the tests
        // from resuming through a context installed by setup.
        var context = SynchronizationContext.Current;
        var lifetime = new ClassicDesktopStyleApplicationLifetime();
        AppBuilder.Configure<Avalonia.Application>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).SetupWithLifetime(lifetime);
        SynchronizationContext.SetSynchronizationContext(context);
        return lifetime;
    }

    private sealed class ThrowingExtension() : FolderExtension(Alpha)
    {
        /// <summary>
        /// Only SaveComponent throws. The exception escapes Reply before the timeout is stopped, so
        /// the timeout still fires.
        /// </summary>
        public override Task<bool> SaveComponent(Guid componentUid) => throw new InvalidOperationException();
    }

    private sealed class Agent<T> : IAgent<T>
    {
        /// <summary>
        /// Messages can arrive from timeout callbacks on other threads, and a ConcurrentQueue
        /// accepts them without locking.
        /// </summary>
        public ConcurrentQueue<T> Messages { get; } = new();

        public Task Send(T message)
        {
            Messages.Enqueue(message);
            return Task.CompletedTask;
        }
    }

    private sealed class Reply<T> : IMessageChannel<T>
    {
        /// <summary>
        /// Waits at most 15 seconds, so a reply that never comes fails the test with a
        /// TimeoutException instead of hanging.
        /// </summary>
        public Task<T> Result => _result.Task.WaitAsync(TimeSpan.FromSeconds(15));

        /// <summary>
        /// TrySetResult keeps the first reply and ignores any later one.
        /// </summary>
        public Task Send(T message) => Task.FromResult(_result.TrySetResult(message));

        private readonly TaskCompletionSource<T> _result = new();
    }

    private static readonly Nid Alpha = new("alpha");
    /// <summary>
    /// Static, so every test instance and every manifest written by the constructor use the same
    /// Guid within a run.
    /// </summary>
    private static readonly Guid Door = Guid.NewGuid();
    /// <summary>
    /// Static, so Avalonia is set up once for the whole class rather than once per test.
    /// </summary>
    private static readonly ClassicDesktopStyleApplicationLifetime Lifetime = StartAvalonia();
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
    private readonly Agent<Exception> _errors = new();
    private readonly Agent<LogMessage> _log = new();
    private readonly CompositionRoot _root;
}
