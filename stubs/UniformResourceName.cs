// Stands in for the UniformResourceName library, which no registry serves.
namespace UniformResourceName;

/// <summary>
/// A namespace identifier: a string value, equal to every Nid of the same value.
/// </summary>
public sealed record Nid(string Value)
{
    public override string ToString() => Value;
}
