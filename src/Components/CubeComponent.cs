using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// CubeComponent, used to define a basic cube in 3D
    /// </summary>
    public class CubeComponent : ViewModelComponent
    {
        /// <summary>
        /// Default size is 0.5. No check is done on the values set.
        /// </summary>
        private float size = 0.5f;

        /// <summary>
        /// The cube size.
        /// </summary>
        public float Size
        {
            get => size;
            set => SetProperty(ref size, value);
        }
    }
}
