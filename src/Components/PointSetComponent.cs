/*
 * Holds a set of point positions with a point size, an outline size, a fill color and an outline
 * color, all assigned through SetProperty. Point size starts at 1, and the outline size and both
 * colors start at their default values.
 */
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class PointSetComponent : ViewModelComponent
{
    private float   pointSize = 1f;
    /// <summary>
    /// Unlike the other position arrays here, this one starts as null rather than empty, so readers
    /// of Positions must handle null until it is set.
    /// </summary>
    private Vector3[] positions;
    private float   outlineSize;
    private Color   color;
    private Color   outlineColor;


    /// <summary>
    /// Position of points.
    /// </summary>
    public Vector3[] Positions
    {
        get => positions;
        set => SetProperty(ref positions, value);
    }

    public float PointSize
    {
        get => pointSize;
        set => SetProperty(ref pointSize, value);
    }

    public float OutlineSize
    {
        get => outlineSize;
        set => SetProperty(ref outlineSize, value);
    }

    public Color Color
    {
        get => color;
        set => SetProperty(ref color, value);
    }

    public Color OutlineColor
    {
        get => outlineColor;
        set => SetProperty(ref outlineColor, value);
    }
}
