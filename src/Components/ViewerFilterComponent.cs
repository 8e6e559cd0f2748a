/*
 * Holds a 64-bit mask that starts with every bit set and is assigned through SetProperty.
 */
using System;
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class ViewerFilterComponent : ViewModelComponent
{
    private UInt64 mask = UInt64.MaxValue;

    public UInt64 Mask
    {
        get => mask;
        set => SetProperty(ref mask, value);
    }
}
