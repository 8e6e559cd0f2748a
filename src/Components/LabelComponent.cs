using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// LabelComponent, used to define a 2D label in 3D
    /// </summary>
    public class LabelComponent : ViewModelComponent
    {
        /// <summary>
        /// Text starts empty, not null.
        /// </summary>
        private string text = "";
        
        /// <inheritdoc />
        public string Text {
            get => text;
            set => SetProperty(ref text, value);
        }

        private bool showAnchor = false;
        /// <summary>
        /// showAnchor
        /// </summary>
        public bool ShowAnchor
        {
            get => showAnchor;
            set => SetProperty(ref showAnchor, value);
        }

        /// <summary>
        /// The default offset is zero, so the label sits at its anchor.
        /// </summary>
        private Vector3 offset = new Vector3(0, 0 , 0);

        /// <summary>
        /// Offset
        /// </summary>
        public Vector3 Offset
        {
            get => offset;
            set => SetProperty(ref offset, value);
        }
        
    }
}
