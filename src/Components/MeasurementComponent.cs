namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// Base class for specialized Measurement Components.
    /// </summary>
    public abstract class MeasurementComponent : ComponentModel.ViewModelComponent
    {
        /// <summary>
        /// Triggers a property changed event. Useful in cases when internal state
        /// in body of the object has changed but no SetProperty has been called.
        /// </summary>
        public void TriggerUpdate()
        {
            // An empty property name signals that every property may have changed. Subscribers
            // then reread the whole component.
            OnPropertyChanged(string.Empty);
        }
    }
}
