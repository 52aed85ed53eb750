/*
 * Asks for extensions to be reset. The command carries no data beyond the return channel for its
 * ResetExtensionsResult.
 */
using MessageBus;

using MessageBus.MessageHeaders;
using ExtensionsBridge.Messages.CommandResults;

namespace ExtensionsBridge.Messages.Commands;

public class ResetExtensionsCommand(IMessageChannel<ResetExtensionsResult> channel)
    : Command<ReturnAddressHeader<ResetExtensionsResult>>(new ReturnAddressHeader<ResetExtensionsResult>(channel)) { }
