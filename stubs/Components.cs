// Stand-in for the components of the Lormemex.Cogs.ComponentModel assembly (not served) that
// src/ uses: the position, hierarchy and selection of a view model.
namespace Lormemex.Cogs.ComponentModel.Components;

/// <summary>
/// A position that may be unknown: the default value is not valid.
/// </summary>
public record struct PositionValue(bool IsValid, DisplayPosition Value);

public class PositionComponent : ViewModelComponent
{
    private PositionValue position;

    public PositionValue Position
    {
        get => position;
        set => SetProperty(ref position, value);
    }
}

public class HierarchyComponent : ViewModelComponent
{
}

public class SelectionComponent : ViewModelComponent
{
}
