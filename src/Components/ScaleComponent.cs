/*
 * Stores a 3D scale that the DisableScale property can override. While that property is set, Scale
 * reads as one on every axis, but the stored value is kept. PropertyChange rereads the flag and
 * signals a Scale change only when the flag flips.
 */
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class ScaleComponent : ViewModelComponent
{
    private bool disabled;
    private Vector3d scale = Vector3d.One;

    public ScaleComponent()
    {
        EnableMessages = true;
    }

    public Vector3d Scale
    {
        get => !disabled ? scale : Vector3d.One;
        set => SetProperty(ref scale, value);
    }

    public void PropertyChange(string key)
    {
        if (key == "DisableScale")
        {
            bool newDisabled = GetComponent<PropertiesComponent>()["DisableScale", false];
            if (newDisabled != disabled)
            {
                disabled = newDisabled;
                OnPropertyChanged(nameof(Scale));
            }
        }
    }
}
