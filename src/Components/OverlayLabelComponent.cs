/*
 * Holds the text of an overlay label, which starts empty and is assigned through SetProperty.
 */
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class OverlayLabelComponent : ViewModelComponent
{
    private string text = "";
    
    public string Text
    {
        get => text;
        set => SetProperty(ref text, value);
    }
}
