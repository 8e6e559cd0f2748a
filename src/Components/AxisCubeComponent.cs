using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// AxisCubeComponent, used to define the axis cube
    /// </summary>
    public class AxisCubeComponent : ViewModelComponent
    {
        /// <summary>
        /// Opposite corners of the axis cube. Each setter raises a change on its own.
        /// </summary>
        private Vector3 minPosition;
        private Vector3 maxPosition;

        /// <summary>
        /// The cube minimum position.
        /// </summary>
        public Vector3 MinPosition
        {
            get => minPosition;
            set => SetProperty(ref minPosition, value);
        }

        /// <summary>
        /// The max position of the cube
        /// </summary>
        public Vector3 MaxPosition
        {
            get => maxPosition;
            set => SetProperty(ref maxPosition, value);
        }
    }
}
