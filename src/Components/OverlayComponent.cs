/*
 * Stores a two-dimensional overlay position that starts at zero and is assigned through
 * SetProperty; the alias selects the library's own Vector2 type.
 */
using Lormemex.Cogs.ComponentModel;
using Vector2 = Lormemex.Cogs.Math.Vector2;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class OverlayComponent : ViewModelComponent
{
    private Vector2 position = Vector2.Zero;

    public Vector2 Position
    {
        get => position;
        set => SetProperty(ref position, value);
    }
}
