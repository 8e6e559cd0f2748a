// Stand-in for the Lormemex.Cogs.ComponentModel assembly, which is not served: the component and
// view model bases that src/ builds on, with only the members that src/ calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.ComponentModel;

/// <summary>
/// A holder of components.
/// </summary>
public interface IViewModel : INotifyPropertyChanged
{
    ComponentCollection Components { get; }

    T GetComponent<T>() where T : ViewModelComponent;
}

/// <summary>
/// Observable collection of the components of one view model.
/// </summary>
public class ComponentCollection : ObservableCollection<ViewModelComponent>
{
}

/// <summary>
/// Base of every component: reports each change of its properties and exchanges messages with the
/// other components of its view model.
/// </summary>
public abstract class ViewModelComponent : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The view model that holds this component; it sets this when the component joins it.
    /// </summary>
    public virtual IViewModel ViewModel { get; set; }

    /// <summary>
    /// Only components with messages enabled receive what PostMessage sends.
    /// </summary>
    public bool EnableMessages { get; set; }

    public T GetComponent<T>() where T : ViewModelComponent => ViewModel?.GetComponent<T>();

    protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (!EqualityComparer<T>.Default.Equals(field, value))
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Calls, at once, the public method named message with the argument on every component of the
    /// same view model that has messages enabled and such a method.
    /// </summary>
    protected void PostMessage(string message, object argument)
    {
        foreach (ViewModelComponent component in ViewModel?.Components ?? [])
        {
            if (component.EnableMessages)
            {
                component.GetType().GetMethod(message, [argument.GetType()])?.Invoke(component, [argument]);
            }
        }
    }
}

/// <summary>
/// Base of view models: hands itself to every component it holds.
/// </summary>
public class ViewModel : IViewModel
{
    private ComponentCollection components;

    public event PropertyChangedEventHandler PropertyChanged;

    public ComponentCollection Components
    {
        get => components;
        set
        {
            if (components != null)
            {
                components.CollectionChanged -= Components_CollectionChanged;
            }

            components = value;
            if (components != null)
            {
                foreach (ViewModelComponent component in components)
                {
                    component.ViewModel = this;
                }

                components.CollectionChanged += Components_CollectionChanged;
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Components)));
        }
    }

    public T GetComponent<T>() where T : ViewModelComponent => components?.OfType<T>().FirstOrDefault();

    private void Components_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (ViewModelComponent component in e.NewItems ?? new List<ViewModelComponent>())
        {
            component.ViewModel = this;
        }
    }
}

/// <summary>
/// A position as it is shown.
/// </summary>
public record struct DisplayPosition(Vector3d Position);

public enum HorizontalAlignment
{
    Center,
    RIGHT
}

public enum VerticalAlignment
{
    Center,
    MIDDLE
}

public enum TextureFormat
{
}

public enum ShapePrimitiveType
{
}
