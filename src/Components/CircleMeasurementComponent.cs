using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// Specialization of <see cref="MeasurementComponent"/> for Circle Measurements.
    /// </summary>
    public class CircleMeasurementComponent : MeasurementComponent
    {
        /// <summary>
        /// A null target means the circle is not attached to an object.
        /// </summary>
        private ObjectId? targetId;
        /// <summary>
        /// The target visor id
        /// </summary>
        public ObjectId? TargetId
        {
            get => targetId;
            set => SetProperty(ref targetId, value);
        }

        private DisplayPosition endPosition;
        /// <summary>
        /// The end position of the line.
        /// </summary>
        public DisplayPosition EndPosition
        {
            get => endPosition;
            set => SetProperty(ref endPosition, value);
        }

        /// <summary>
        /// Measurements start active.
        /// </summary>
        private bool active = true;
        /// <summary>
        /// Specifies whether the measurement is active.
        /// </summary>
        public bool Active
        {
            get => active;
            set => SetProperty(ref active, value);
        }

        /// <summary>
        /// Preview defaults to false. It is set while the user is still placing the circle.
        /// </summary>
        private bool preview;
        /// <summary>
        /// Specifies whether the user is currently placing the circle.
        /// </summary>
        public bool Preview
        {
            get => preview;
            set => SetProperty(ref preview, value);
        }
    }
}
