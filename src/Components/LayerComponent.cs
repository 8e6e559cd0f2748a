using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// Defines an entity to belong to a specific layer.
    /// </summary>
    public class LayerComponent : ViewModelComponent
    {
        /// <summary>
        /// Empty string means no layer name has been set. It is never null by default.
        /// </summary>
        private string layer = string.Empty;
        /// <summary>
        /// The layer.
        /// </summary>
        public string Layer
        { 
            get => this.layer;
            set => SetProperty(ref layer, value);
        }
    }
}
