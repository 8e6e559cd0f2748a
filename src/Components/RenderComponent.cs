/*
 * Holds an integer layer number for rendering, which starts at zero and is assigned through
 * SetProperty.
 */
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class RenderComponent : ViewModelComponent
{
    private int layer;

    public int Layer
    {
        get => layer;
        set => SetProperty(ref layer, value);
    }
}
