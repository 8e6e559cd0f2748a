/*
 * Describes a model loaded from a path, with its rotation, position and scale, each assigned
 * through SetProperty. The defaults are an empty path, identity rotation, zero position and unit
 * scale, so a model with nothing set has a neutral transform.
 */
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class ModelComponent : ViewModelComponent
{
    private string     path = string.Empty;
    private Quaternion rotation = Quaternion.Identity;
    private Vector3d   position = Vector3d.Zero;
    private Vector3d   scale    = Vector3d.One;

    public string Path
    {
        get => path;
        set => SetProperty(ref path, value);
    }

    public Quaternion Rotation
    {
        get => rotation;
        set => SetProperty(ref rotation, value);
    }
    
    public Vector3d Position
    {
        get => position;
        set => SetProperty(ref position, value);
    }
    
    public Vector3d Scale
    {
        get => scale;
        set => SetProperty(ref scale, value);
    }
}
