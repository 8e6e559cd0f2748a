using System.Collections.Generic;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// Specialization of <see cref="MeasurementComponent"/> for Line Measurements.
    /// </summary>
    public class LineMeasurementComponent : MeasurementComponent
    {
        /// <summary>
        /// A null begin or end target means that end is not tied to an object.
        /// </summary>
        private ObjectId? beginTargetId;
        /// <summary>
        /// The begin target visor id
        /// </summary>
        public ObjectId? BeginTargetId 
        { 
            get => beginTargetId;
            set => SetProperty(ref beginTargetId, value);
        }

        private ObjectId? endTargetId;
        /// <summary>
        /// The target visor id
        /// </summary>
        public ObjectId? EndTargetId
        {
            get => endTargetId;
            set => SetProperty(ref endTargetId, value);
        }

        private bool alwaysShowDistance;
        /// <summary>
        /// Specifies whether distance from the previous point(s) should always be displayed.
        /// </summary>
        public bool AlwaysShowDistance 
        { 
            get => alwaysShowDistance;
            set => SetProperty(ref alwaysShowDistance, value);
        }

        /// <summary>
        /// Changes made in place to this list raise nothing. Call TriggerUpdate after changing it,
        /// or assign a new list.
        /// </summary>
        private List<Vector3d> positions = new List<Vector3d>();
        /// <summary>
        /// The points that have been placed by the user.
        /// </summary>
        public List<Vector3d> Positions 
        { 
            get => positions;
            set => SetProperty(ref positions, value);
        }

        /// <summary>
        /// Null when no point is being placed.
        /// </summary>
        private Vector3d? tempPosition;
        /// <summary>
        /// The current temporary position of the cursor.
        /// Only used while the user is placing a new point using the cursor.
        /// </summary>
        public Vector3d? TempPosition
        {
            get => tempPosition;
            set => SetProperty(ref tempPosition, value);
        }

        /// <summary>
        /// Starts as the default Vector4, so it is transparent until set.
        /// </summary>
        private Vector4 tempColor;
        /// <summary>
        /// The current temporary position's color
        /// </summary>
        public Vector4 TempColor
        {
            get => tempColor;
            set => SetProperty(ref tempColor, value);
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
    }
}
