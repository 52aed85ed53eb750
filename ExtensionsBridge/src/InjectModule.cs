/*
 * Registers the bridge's internal services with Ninject, each as a singleton, so all consumers
 * within one kernel share the same adapter, services, Extensions and timeout provider.
 * CommandLineArguments is created by a factory method rather than a type binding.
 */
using ExtensionsBridge.Application;
using ExtensionsBridge.Infrastructure;
using Ninject.Modules;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;

namespace ExtensionsBridge;

internal class InjectModule : NinjectModule
{
    public override void Load()
    {
        Bind<MessageAdapter>().ToSelf().InSingletonScope();
        Bind<ISaveComponentService>().To<SaveComponentService>().InSingletonScope();
        Bind<IExtensions>().To<Extensions>().InSingletonScope();
        Bind<IResetExtensionsService>().To<ResetExtensionsService>().InSingletonScope();
        Bind<ITimeoutProvider>().To<TimeoutAdapter>().InSingletonScope();
        Bind<IInitializeExtensionService>().To<InitializeExtensionService>().InSingletonScope();
        Bind<IRollbackComponentChangesService>().To<RollbackComponentChangesService>().InSingletonScope();
        Bind<IRenameComponentService>().To<RenameComponentService>().InSingletonScope();
        Bind<CommandLineArguments>().ToMethod(_ =>
        {
            // Arguments come from the current Avalonia desktop lifetime; with no current
            // application or a non-desktop lifetime they are null, which CommandLineArguments
            // reads as no switches.
            return new CommandLineArguments((Avalonia.Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.Args);
        }).InSingletonScope();
    }
}
