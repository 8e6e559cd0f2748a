/*
 * Groups the settings for terrain rendering. These are an ocean layer with colors, waves and a
 * terrain reference; a raster source with a definition string, cache size and in-use tracking; an
 * immutable bundle of terrain parameters; and the terrain itself, with elevation and texture
 * sources. Mutable settings assign through SetProperty, while TerrainPropertiesData is replaced as
 * a whole.
 */
using System.Collections.ObjectModel;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Extensions.TerrainRasterConfig;
using ValueUtils;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class OceanComponent : ViewModelComponent
{
    /// <summary>
    /// The nullable colors and near-plane limit let an unset value stay distinct from any real
    /// color or from zero.
    /// </summary>
    private IViewModel? terrain;
    private Math.Vector4? deepColor;
    private Math.Vector4? shallowColor;
    private Math.Vector4? roughColor;
    private float waveHeight;
    private float wavePeriod;
    private float waveDirection;
    private float roughness;
    private float? nearPlaneLimit;
    
    public IViewModel? Terrain
    {
        get => terrain;
        set => SetProperty(ref terrain, value);
    }

    public Math.Vector4? DeepColor
    {
        get => deepColor;
        set => SetProperty(ref deepColor, value);
    }

    public Math.Vector4? ShallowColor
    {
        get => shallowColor;
        set => SetProperty(ref shallowColor, value);
    }

    public Math.Vector4? RoughColor
    {
        get => roughColor;
        set => SetProperty(ref roughColor, value);
    }

    public float WaveHeight
    {
        get => waveHeight;
        set => SetProperty(ref waveHeight, value);
    }

    public float WavePeriod
    {
        get => wavePeriod;
        set => SetProperty(ref wavePeriod, value);
    }

    public float WaveDirection
    {
        get => waveDirection;
        set => SetProperty(ref waveDirection, value);
    }

    public float Roughness
    {
        get => roughness;
        set => SetProperty(ref roughness, value);
    }

    public float? NearPlaneLimit
    {
        get => nearPlaneLimit;
        set => SetProperty(ref nearPlaneLimit, value);
    }
}

public class RasterComponent : ViewModelComponent
{
    private string? sourceDefinition;
    private uint cacheSize;

    public uint CacheSize
    {
        get => cacheSize;
        set => SetProperty(ref cacheSize, value);
    }

    public string? SourceDefinition
    {
        get => sourceDefinition;
        set => SetProperty(ref sourceDefinition, value);
    }

    private bool inUse;

    /// <summary>
    /// Callback is a plain auto-property, so assigning it does not go through SetProperty.
    /// </summary>
    public System.Action<IRasterSourceConfig>? Callback { get; set; }

    public bool MustCreateNew { get; private set; }

    /// <summary>
    /// Clearing InUse after it was set marks MustCreateNew, and setting it true while MustCreateNew
    /// is set raises a change on InUse and clears the flag. For the sequence true, false, true: the
    /// first true does nothing extra, false sets the flag, and the second true raises the
    /// notification and resets the flag. The field is written last in every case.
    /// </summary>
    public bool InUse
    {
        get => inUse;
        set
        {
            if (value && MustCreateNew)
            {
                OnPropertyChanged(nameof(InUse));
                MustCreateNew = false;
            }
            else if (!value && inUse)
            {
                MustCreateNew = true;
            }

            inUse = value;
        }
    }
}

/// <summary>
/// Every value is fixed in the constructor and exposed read-only, so changing any setting means
/// building a new instance and assigning it to TerrainComponent.TerrainProperties.
/// </summary>
public sealed class TerrainPropertiesData : ValueObject<TerrainPropertiesData>
{
    public TerrainPropertiesData(uint tileSize, int imageryOffset, float imageryFactor, float heightFactor, int colormapMode, float? colormapStart, float? colormapEnd, string colormapPath, float? nearPlaneLimit)
    {
          TileSize = tileSize;
          ImageryOffset = imageryOffset;
          ImageryFactor = imageryFactor;
          HeightFactor  = heightFactor;
          ColormapMode  = colormapMode;
          ColormapStart = colormapStart;
          ColormapEnd   = colormapEnd;
          ColormapPath  = colormapPath;
          NearPlaneLimit = nearPlaneLimit;
    }
    
    public uint TileSize { get; }
    public int ImageryOffset { get; }
    public float ImageryFactor { get; }
    public float HeightFactor { get; }
    public int ColormapMode { get; }
    public float? ColormapStart { get; }
    public float? ColormapEnd { get; }
    public string ColormapPath { get; }
    public float? NearPlaneLimit { get; }
}

public class TerrainComponent : ViewModelComponent
{
    /// <summary>
    /// Exposed without a setter, so the collection instance stays fixed. Callers add and remove
    /// sources in place, and these edits do not pass through SetProperty.
    /// </summary>
    private ObservableCollection<IViewModel> textureSources = new();
    private IViewModel? elevationSource;
    private string customComputeColor;
    private TerrainPropertiesData terrainProperties;

    public IViewModel? ElevationSource
    {
        get => elevationSource;
        set => SetProperty(ref elevationSource, value);
    }

    public TerrainPropertiesData TerrainProperties
    {
        get => terrainProperties;
        set => SetProperty(ref terrainProperties, value);
    }

    public ObservableCollection<IViewModel> TextureSources => textureSources;

    public string CustomComputeColor
    {
        get => customComputeColor;
        set => SetProperty(ref customComputeColor, value);
    }
}
