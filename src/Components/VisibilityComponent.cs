/*
 * Holds separate visible and pickable flags for a view model, both starting true, so either one
 * can be turned off without the other.
 */
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class VisibilityComponent : ViewModelComponent
{
    private bool visible = true;
    private bool pickable = true;

    public bool Visible
    {
        get => visible;
        set => SetProperty(ref visible, value);
    }

    public bool Pickable
    {
        get => pickable;
        set => SetProperty(ref pickable, value);
    }
}
