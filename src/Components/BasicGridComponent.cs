using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// BasicGridComponent, used to define a basic grid in 3D
    /// </summary>
    public class BasicGridComponent : ViewModelComponent
    {
        /// <summary>
        /// All grid settings start at false or 0 until they are set.
        /// </summary>
        private bool autoAdjustPosition;
        private bool circleShape;
        private double radius;
        private double step;

        /// <summary>
        /// AutoAdjustPosition is true if the grid should adjust its position to be equal camera's target position, else false
        /// </summary>
        public bool AutoAdjustPosition
        {
            get => autoAdjustPosition;
            set => SetProperty(ref autoAdjustPosition, value);
        }

        /// <summary>
        /// CircleShape is true if the grid shape should be a circle/disk, else false
        /// </summary>
        public bool CircleShape
        {
            get => circleShape;
            set => SetProperty(ref circleShape, value);
        }

        /// <summary>
        /// Radius (double), the grid radius, length/distance that is, from POSITION to the end of the grid
        /// </summary>
        public double Radius
        {
            get => radius;
            // Radius is measured from the grid's position to its edge. No range check is done, so
            // 0 or a negative value is accepted.
            set => SetProperty(ref radius, value);
        }

        /// <summary>
        /// step (double), the step between grid parts
        /// </summary>
        public double Step
        {
            get => step;
            // The spacing between grid parts. No check guards against 0 or a negative value.
            set => SetProperty(ref step, value);
        }
    }
}
