using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// Specifies that the entity should follow another entity.
    /// </summary>
    public class FollowComponent : ViewModelComponent
    {
        /// <summary>
        /// The followed entity is held by reference, and setting the same reference again raises no
        /// change.
        /// </summary>
        private IViewModel target;
        /// <summary>
        /// The entity to be followed.
        /// </summary>
        public IViewModel Target 
        { 
            get => target;
            set => SetProperty(ref target, value);
        }
        
    }
}
