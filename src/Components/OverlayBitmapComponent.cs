/*
 * Carries the scale factor and the horizontal and vertical alignment used to place a bitmap
 * overlay, each assigned through SetProperty. The defaults are a factor of 1 and centered
 * alignment on both axes.
 */
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class OverlayBitmapComponent : ViewModelComponent
{
    private double             scaleFactor = 1;
    private HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center;
    private VerticalAlignment   verticalAlignment = VerticalAlignment.Center;

    public double ScaleFactor
    {
        get => scaleFactor;
        set => SetProperty(ref scaleFactor, value);
    }
    
    public HorizontalAlignment HorizontalAlignment
    {
        get => horizontalAlignment;
        set => SetProperty(ref horizontalAlignment, value);
    }

    public VerticalAlignment VerticalAlignment
    {
        get => verticalAlignment;
        set => SetProperty(ref verticalAlignment, value);
    }
}
