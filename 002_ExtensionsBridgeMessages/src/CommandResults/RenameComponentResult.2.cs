using FunctionalCollections;
using MessageBus;
using System;

namespace ExtensionsBridge.Messages.CommandResults;

public class RenameComponentResult : Message
{
    public required Guid ComponentUId { get; init; }

    public required FList<string> FilePaths { get; init; }

    public required bool IsFailure { get; init; }

    /// <summary>
    /// FilePaths is the list produced by the rename.
    /// </summary>
    public static RenameComponentResult AsSuccess(Guid componentUId, FList<string> filePaths) =>
        new() { IsFailure = false, ComponentUId = componentUId, FilePaths = filePaths };

    /// <summary>
    /// Failure carries Guid.Empty and an empty list, so readers should check IsFailure before using
    /// either.
    /// </summary>
    public static RenameComponentResult AsFailure() =>
        new() { IsFailure = true, ComponentUId = Guid.Empty, FilePaths = FList.Empty };
}
