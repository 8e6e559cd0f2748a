/*
 * Holds mesh geometry for a view model as arrays of positions, normals, texture coordinates and
 * indexes, plus a primitive type, each assigned through SetProperty. The Set methods turn flat
 * number lists into these arrays and assign them through the public properties, so the same path
 * runs as for direct assignment.
 */
using System.Collections.Generic;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class MeshComponent : ViewModelComponent
{
    private Vector3[]          positions   = [];
    private Vector3[]          normals     = [];
    private Vector2[]          texCoords   = [];
    private int[]              indexes     = [];
    private ShapePrimitiveType primitiveType;

    public Vector3[] Positions
    {
        get => positions;
        set => SetProperty(ref positions, value);
    }

    public Vector3[] Normals
    {
        get => normals;
        set => SetProperty(ref normals, value);
    }

    public Vector2[] TexCoords
    {
        get => texCoords;
        set => SetProperty(ref texCoords, value);
    }

    public int[] Indexes
    {
        get => indexes;
        set => SetProperty(ref indexes, value);
    }

    public ShapePrimitiveType PrimitiveType
    {
        get => primitiveType;
        set => SetProperty(ref primitiveType, value);
    }

    public void SetPositions(IList<float> values)
    {
        Positions = Utils.ToVector3Array(values);
    }

    public void SetNormals(IList<float> values)
    {
        Normals = Utils.ToVector3Array(values);
    }

    public void SetTexCoords(IList<float> values)
    {
        // Pairs consecutive floats into coordinates, and integer division drops a trailing odd
        // value: 5 floats give 2 coordinates built from values 0 to 3, and the fifth is ignored.
        // An empty list gives an empty array.
        int       count  = values.Count / 2;
        Vector2[] coords = new Vector2[count];
        for (int i = 0; i < count; ++i)
        {
            coords[i] = new Vector2 { X = values[i * 2], Y = values[i * 2 + 1] };
        }

        TexCoords = coords;
    }

    public void SetIndexes(List<int> values)
    {
        Indexes = values.ToArray();
    }
}
