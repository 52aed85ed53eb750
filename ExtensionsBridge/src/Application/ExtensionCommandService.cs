using AgentModel.Contract;
using MessageBus;
using MessageBus.MessageHeaders;
using UniformResourceName;

namespace ExtensionsBridge.Application;

/// <summary>
/// Replies to a command with the result made from the extensions' answer, or with the command's
/// failure result when they do not answer within the timeout.
/// </summary>
internal abstract class ExtensionCommandService
{
    /// <summary>
    /// How long the extensions have to answer a command, in milliseconds.
    /// </summary>
    private const int TimeoutInMilliseconds = 10_000;

    protected ExtensionCommandService(
        IExtensions extensions,
        ITimeoutProvider timeoutProvider,
        IReturnAddress returnAddress,
        IAgent<Exception> errorHandler)
    {
        Extensions = extensions;
        _timeoutProvider = timeoutProvider;
        _returnAddress = returnAddress;
        _errorHandler = errorHandler;
    }

    protected IExtensions Extensions { get; }

    protected Task Send<TResult>(ReturnAddressHeader<TResult> header, TResult result) => _returnAddress.Send(header, result);

    /// <summary>
    /// An exception from the answer escapes, and the failure result then goes out when the timeout
    /// passes.
    /// </summary>
    protected async Task Reply<TResult>(ReturnAddressHeader<TResult> header, TResult failure, Func<Task<TResult>> answer)
    {
        var timeout = _timeoutProvider.Start(TimeoutInMilliseconds, () => Send(header, failure), _errorHandler);
        var result = await answer();
        if (timeout.Stop())
        {
            await Send(header, result);
        }
    }

    /// <summary>
    /// An unknown Nid is answered with the failure result at once.
    /// </summary>
    protected async Task Reply<TResult>(
        Nid extensionNid,
        ReturnAddressHeader<TResult> header,
        TResult failure,
        Func<ExtensionPluginCompositionRoot, Task<TResult>> answer)
    {
        var extension = await Extensions.Find(extensionNid);
        if (extension is null)
        {
            await Send(header, failure);
            return;
        }
        await Reply(header, failure, () => answer(extension));
    }

    private readonly ITimeoutProvider _timeoutProvider;
    private readonly IReturnAddress _returnAddress;
    private readonly IAgent<Exception> _errorHandler;
}
