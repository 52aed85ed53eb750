/*
 * Result of a rename. Success carries the component Guid and its file paths, while failure carries
 * Guid.Empty and an empty array.
 */
using System.Collections.Immutable;
using MessageBus;

namespace ExtensionsBridge.Messages.CommandResults;

public class RenameComponentResult : Message
{
    public required bool IsFailure { get; init; }
    public required Guid ComponentUId { get; init; }
    public required ImmutableArray<string> FilePaths { get; init; }

    /// <summary>
    /// FilePaths is the list produced by the rename.
    /// </summary>
    public static RenameComponentResult AsSuccess(Guid componentUId, ImmutableArray<string> filePaths) => new()
    {
        IsFailure = false,
        ComponentUId = componentUId,
        FilePaths = filePaths
    };

    /// <summary>
    /// Failure carries Guid.Empty and an empty list, so readers should check IsFailure before using
    /// either.
    /// </summary>
    public static RenameComponentResult AsFailure() => new()
    {
        IsFailure = true,
        ComponentUId = Guid.Empty,
        FilePaths = ImmutableArray<string>.Empty
    };
}
