using System.Collections.Generic;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel
{
    /// <summary>
    /// Provides extensions for types that are not available in ViewModels.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Converts a <see cref="DisplayPosition"/> to <see cref="Vector3d"/>.
        /// </summary>
        /// <param name="p">The DisplayPosition</param>
        /// <returns>Vector3d</returns>
        public static Vector3d ToVector3d(this DisplayPosition p)
        {
            return p.Position;
        }

        /// <summary>
        /// Gets the offset between two <see cref="DisplayPosition"/> as a <see cref="Vector3d"/>.
        /// </summary>
        /// <param name="a">The DisplayPosition 1</param>
        /// <param name="b">The DisplayPosition 2</param>
        public static Vector3d Offset(DisplayPosition a, DisplayPosition b)
        {
            return b.Position - a.Position;
        }

        /// <summary>
        /// Converts a floating point list to a Vector3 array.
        /// </summary>
        /// <param name="values">The floating point list.</param>
        /// <returns>The Vector3 array.</returns>
        public static Vector3[] ToVector3Array(IList<float> values)
        {
            // Integer division drops any trailing values that don't make a full triple. For
            // example, 7 floats give 2 vectors and the last float is ignored.
            int n = values.Count / 3;
            var result = new Vector3[n];

            for (int i = 0; i < n; i++)
            {
                // Values are read as consecutive X, Y, Z triples. Vector i takes elements 3i, 3i+1
                // and 3i+2.
                result[i] = new Vector3() { X = values[i * 3], Y = values[i * 3 + 1], Z = values[i * 3 + 2] };
            }

            // An empty or short list (fewer than 3 values) gives an empty array, not null.
            return result;
        }
    }
}
