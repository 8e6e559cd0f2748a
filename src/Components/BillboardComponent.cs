using ComLibrary.Enums;
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// BillboardComponent, used to define the rotational behaviour of a 3js
    /// </summary>
    public class BillboardComponent : ViewModelComponent
    {
        /// <summary>
        /// ScaleFactor, this is the scale factor that goes into scaling the item with distance
        /// </summary>
        public double ScaleFactor
        {
            // Changing a value raises PropertyChanged through SetProperty.
            get => scaleFactor;
            set => SetProperty(ref scaleFactor, value);
        }

        /// <summary>
        /// HorizontalAlignment, defines the horizontal alignment of the 3js object
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get => horizontalAlignment;
            set => SetProperty(ref horizontalAlignment, value);
        }

        /// <summary>
        /// VerticalAlignment, defines the vertical alignment of the 3js object
        /// </summary>
        public VerticalAlignment VerticalAlignment
        {
            get => verticalAlignment;
            set => SetProperty(ref verticalAlignment, value);
        }

        /// <summary>
        /// Default 1.0, meaning scaling with distance starts from unit size.
        /// </summary>
        private double scaleFactor = 1.0;
        /// <summary>
        /// Defaults: right horizontal alignment and middle vertical alignment, the same as
        /// LabelStyleComponent.
        /// </summary>
        private HorizontalAlignment horizontalAlignment = HorizontalAlignment.RIGHT;
        private VerticalAlignment verticalAlignment = VerticalAlignment.MIDDLE;
    }
}
