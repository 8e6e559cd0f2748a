using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;
using System.Collections.Generic;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// LineComponent, used to define a line in 3D
    /// </summary>
    public class LineComponent : ViewModelComponent
    {
        /// <summary>
        /// Starts as an empty array, not null, so readers can always enumerate it.
        /// </summary>
        private Vector3[] positions = new Vector3[0];

        /// <summary>
        /// Set the positions of the line from a flat float
        /// </summary>
        public void SetPositions(IList<float> values)
        {
            // Goes through the Positions setter so a change is raised. Trailing floats that don't
            // make a full triple are dropped.
            Positions = Utils.ToVector3Array(values);
        }

        /// <summary>
        /// The positions of the line.
        /// </summary>
        public Vector3[] Positions
        {
            get => positions;
            set => SetProperty(ref positions, value);
        }

        /// <summary>
        /// Index values are not checked against the length of Positions.
        /// </summary>
        private int[] indices = new int[0];

        /// <summary>
        /// Set the indices from a list of ints
        /// </summary>
        public void SetIndices(List<int> values)
        {
            // Copies the list, so later changes to values don't affect Indices.
            Indices = values.ToArray();
        }

        /// <summary>
        /// The indices.
        /// </summary>
        public int[] Indices
        {
            get => indices;
            set => SetProperty(ref indices, value);
        }
    }
}
