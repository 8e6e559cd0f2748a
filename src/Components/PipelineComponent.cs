/*
 * Describes a pipeline as a sequence of 3D positions with a radius that defaults to 0.5.
 * SetPositions converts a flat float list through Utils.ToVector3Array and assigns the result
 * through the Positions property.
 */
using System.Collections.Generic;
using Lormemex.Cogs.ComponentModel;
using Vector3 = Lormemex.Cogs.Math.Vector3;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class PipelineComponent : ViewModelComponent
{
    private Vector3[] positions = [];
    private float     radius    = 0.5f;

    public Vector3[] Positions
    {
        get => positions;
        set => SetProperty(ref positions, value);
    }

    public float Radius
    {
        get => radius;
        set => SetProperty(ref radius, value);
    }

    public void SetPositions(IList<float> values)
    {
        Positions = Utils.ToVector3Array(values);
    }
}
