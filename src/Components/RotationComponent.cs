/*
 * Stores a quaternion rotation for a view model, which starts at identity and is assigned through
 * SetProperty.
 */
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class RotationComponent : ViewModelComponent
{
    private Quaternion rotation = Quaternion.Identity;

    public Quaternion Rotation
    {
        get => rotation;
        set => SetProperty(ref rotation, value);
    }
}
