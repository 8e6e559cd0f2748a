/*
 * Keeps a string-to-string property table for a view model and announces each change in two ways.
 * It posts a message named PropertyChange that carries the key, which matches the PropertyChange
 * methods of other components here. It also raises OnPropertyChanged under the same key. Typed
 * indexers read values back with caller-supplied fallbacks.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class PropertiesComponent : ViewModelComponent
{
    private Dictionary<string, string> properties = new();

    /// <summary>
    /// Properties (may be computed)
    /// </summary>
    public IReadOnlyDictionary<string, string> Properties => new ReadOnlyDictionary<string, string>(properties);

    /// <summary>
    /// Give the component new, and overriding properties.
    /// All existing properties will remain.
    /// </summary>
    /// <param name="newProperties">Properties to be used</param>
    public void UpdateProperties(IDictionary<string, string> newProperties)
    {
        foreach (KeyValuePair<string, string> keyValuePair in newProperties)
        {
            UpdateProperty(keyValuePair.Key, keyValuePair.Value);
        }
    }

    public string this[string key]
    {
        set => UpdateProperty(key, value);
    }

    public string this[string key, string defaultValue] => properties.TryGetValue(key, out string value) ? value : defaultValue;

    /// <summary>
    /// Only the exact lowercase string "true" reads as true; "True" or "1" read as false, not as
    /// the default.
    /// </summary>
    public bool this[string key, bool defaultValue] =>
        properties.TryGetValue(key, out string value) ? value == "true" : defaultValue;

    public double this[string key, double defaultValue]
    {
        get
        {
            if (properties.TryGetValue(key, out string value))
            {
                double parsedValue = defaultValue;

                // Invariant culture is tried first and the current culture second. For example,
                // "2.5" parses under invariant culture, while "2,5" fails there and may succeed
                // under a comma-decimal culture. If both attempts fail, the default is returned.
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedValue))
                {
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out parsedValue))
                    {
                        parsedValue = defaultValue;
                    }
                }

                return parsedValue;
            }
             
            return defaultValue;
        }
    }

    private void OnPropertyChange(string name)
    {
        PostMessage("PropertyChange", name);
    }

    private void UpdateProperty(string key, string value)
    {
        // The value is stored before either notification fires, so handlers that read the key
        // back, such as ScaleComponent.PropertyChange, see the new value.
        properties[key] = value;

        OnPropertyChange(key);

        OnPropertyChanged(key);
    }
}
