/*
 * Tests visor components on a view model from the factory. It covers how SubscribeComponent
 * reports additions, changes and removals of one component type, how PropertiesComponent reads
 * typed values, and how single components raise change reports. Each test records callbacks as
 * (sender, name) pairs in calls and compares the whole list, so both the count and the order of
 * reports matter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lormemex.Cogs.Math;
using Lormemex.Cogs.Visor.ViewModel.Components;
using Xunit;

namespace Lormemex.Cogs.Visor.ViewModel.Tests;

public class ComponentTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with its own view model and
    /// an empty calls list.
    /// </summary>
    private readonly VisorViewModel viewModel = ViewModelFactory.CreateViewModel(1);
    private readonly List<(object Sender, string Name)> calls = [];

    private void Record(object sender, string name) => calls.Add((sender, name));

    [Fact]
    public void SubscribeComponent_ReportsChangesAdditionsAndRemovals()
    {
        viewModel.SubscribeComponent<ScaleComponent>(Record);
        viewModel.ScaleComponent.Scale = new Vector3d(2, 2, 2);
        // Subscribing reports the existing component once with an empty name before any change,
        // and each change then reports its property name.
        Assert.Equal([(viewModel.ScaleComponent, ""), (viewModel.ScaleComponent, "Scale")], calls);

        calls.Clear();
        Action<object, string> labelCallback = (sender, name) => calls.Add((sender, name));
        viewModel.SubscribeComponent<LabelComponent>(labelCallback);
        var label = new LabelComponent();
        viewModel.Components.Add(label);
        label.Text = "A";
        viewModel.Components.Remove(label);
        // Adding reports the new component with an empty name, and removing it reports a null
        // sender.
        Assert.Equal([(label, ""), (label, "Text"), (null, "")], calls);

        calls.Clear();
        viewModel.Components.Add(label);
        viewModel.UnsubscribeComponent<LabelComponent>(labelCallback);
        label.Text = "B";
        // After unsubscribing, the Text change gives no report; only the re-add, made while still
        // subscribed, appears.
        Assert.Equal([(label, "")], calls);

        viewModel.UnsubscribeComponent<ScaleComponent>(Record);
        viewModel.SubscribeComponent<LabelComponent>(labelCallback);
        calls.Clear();
        var old = viewModel.Components;
        // Assigning the same collection again must not watch it twice, so each event below appears
        // exactly once.
        viewModel.Components = old;
        var first = new LabelComponent();
        var second = new LabelComponent();
        old.Add(first);
        old[old.IndexOf(first)] = second;
        first.Text = "A";
        second.Text = "B";
        // Replacing first with second reports a removal (null) and then second. The later change
        // to first gives no report, since first has left the collection.
        Assert.Equal([(first, ""), (null, ""), (second, ""), (second, "Text")], calls);

        calls.Clear();
        old.Clear();
        second.Text = "C";
        // Clear gives two removal reports here, and second, now outside the collection, reports
        // nothing.
        Assert.Equal([(null, ""), (null, "")], calls);

        calls.Clear();
        viewModel.Components = [];
        old.Add(first);
        // Once Components takes a new collection, changes to the old one are no longer reported.
        Assert.Empty(calls);
    }

    [Fact]
    public void Properties_TypedReads()
    {
        PropertiesComponent properties = viewModel.PropertiesComponent;
        properties.UpdateProperties(new Dictionary<string, string> { ["Flag"] = "True", ["On"] = "true", ["Number"] = "1.5", ["Text"] = "x" });
        properties.UpdateProperties(new Dictionary<string, string> { ["Other"] = "y" });

        // Only the lowercase "true" reads as true, so "True" reads false even with a default of
        // true. The second UpdateProperties keeps the keys of the first.
        Assert.True(properties["On", false]);
        Assert.False(properties["Flag", true]);
        Assert.True(properties["Absent", true]);
        Assert.Equal(1.5, properties["Number", 0.0]);
        // "x" does not parse as a double, so the default 3.0 comes back, just as for an absent
        // key.
        Assert.Equal(3.0, properties["Text", 3.0]);
        Assert.Equal(3.0, properties["Absent", 3.0]);
        Assert.Equal("x", properties["Text", ""]);
        Assert.Equal("y", properties["Other", ""]);
        Assert.Equal("none", properties["Absent", "none"]);
    }

    [Fact]
    public void Properties_DoubleFallsBackToTheCurrentCulture()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            // Under de-DE, "1,5" reads as 1.5. The finally block restores the culture so later
            // tests run under the one they started with.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            viewModel.PropertiesComponent["Number"] = "1,5";
            Assert.Equal(1.5, viewModel.PropertiesComponent["Number", 0.0]);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void DisableScale_ReportsOneAndKeepsTheStoredScale()
    {
        ScaleComponent scale = viewModel.ScaleComponent;
        scale.Scale = new Vector3d(2, 3, 4);
        viewModel.SubscribeComponent<ScaleComponent>(Record);

        viewModel.PropertiesComponent["DisableScale"] = "true";
        Assert.Equal(Vector3d.One, scale.Scale);
        viewModel.PropertiesComponent["DisableScale"] = "true";
        viewModel.PropertiesComponent["DisableScale"] = "false";
        Assert.Equal(new Vector3d(2, 3, 4), scale.Scale);
        // The reports are "" on subscribing, "Scale" when true turns the read value to One,
        // nothing for the repeated true, and "Scale" when false brings back (2, 3, 4).
        Assert.Equal(["", "Scale", "Scale"], calls.ConvertAll(c => c.Name));
    }

    [Fact]
    public void FlatLists_DropIncompleteVectorsAndCopyIndices()
    {
        var line = new LineComponent();
        var mesh = new MeshComponent();
        line.SetPositions([1, 2, 3, 4, 5, 6, 7]);
        mesh.SetTexCoords([1, 2, 3, 4, 5]);
        // Seven floats give two Vector3 values and five give two Vector2 values; the incomplete
        // rest is dropped.
        Assert.Equal([new Vector3(1, 2, 3), new Vector3(4, 5, 6)], line.Positions);
        Assert.Equal([new Vector2(1, 2), new Vector2(3, 4)], mesh.TexCoords);

        List<int> indices = [0, 1, 2];
        line.SetIndices(indices);
        mesh.SetIndexes(indices);
        // Changing the source list afterwards leaves both components unchanged, so each one holds
        // its own copy.
        indices[0] = 9;
        Assert.Equal([0, 1, 2], line.Indices);
        Assert.Equal([0, 1, 2], mesh.Indexes);
    }

    [Fact]
    public void Measurement_TriggerUpdateReportsAnInPlaceEdit()
    {
        var measurement = new LineMeasurementComponent();
        viewModel.Components.Add(measurement);
        viewModel.SubscribeComponent<LineMeasurementComponent>(Record);
        calls.Clear();

        measurement.Positions.Add(new Vector3d(1, 2, 3));
        // Editing the Positions list in place reports nothing, while TriggerUpdate reports it with
        // an empty name. The earlier calls.Clear drops the subscribe report.
        Assert.Empty(calls);
        measurement.TriggerUpdate();
        Assert.Equal([(measurement, "")], calls);
    }

    [Fact]
    public void Raster_InUseAgainAfterReleaseRaisesOnce()
    {
        var raster = new RasterComponent();
        raster.PropertyChanged += (_, e) => calls.Add((raster, e.PropertyName));

        raster.InUse = true;
        raster.InUse = false;
        Assert.True(raster.MustCreateNew);
        raster.InUse = true;
        raster.InUse = true;
        Assert.False(raster.MustCreateNew);
        // Four assignments give one InUse event in all. After a release MustCreateNew is true, and
        // using the raster again clears it.
        Assert.Equal([(raster, "InUse")], calls);
    }

    [Fact]
    public void Terrain_EqualPropertiesRaiseNothing()
    {
        var terrain = new TerrainComponent();
        terrain.TerrainProperties = new TerrainPropertiesData(256, 0, 1f, 2f, 0, null, null, "map", null);
        terrain.PropertyChanged += (_, e) => calls.Add((terrain, e.PropertyName));

        terrain.TerrainProperties = new TerrainPropertiesData(256, 0, 1f, 2f, 0, null, null, "map", null);
        // A value built from the same nine arguments raises nothing, while a single differing
        // argument raises TerrainProperties once.
        Assert.Empty(calls);
        terrain.TerrainProperties = new TerrainPropertiesData(256, 0, 1f, 3f, 0, null, null, "map", null);
        Assert.Equal([(terrain, "TerrainProperties")], calls);
    }

    [Fact]
    public void DisplayComponent_ReportsAChangedValueOnce()
    {
        var style = new LabelStyleComponent();
        viewModel.Components.Add(style);
        viewModel.SubscribeComponent<LabelStyleComponent>(Record);
        calls.Clear();

        style.TextColor = new Vector4(1, 0, 0, 1);
        style.TextColor = new Vector4(1, 0, 0, 1);
        // Setting the same colour twice gives only one report.
        Assert.Equal([(style, "TextColor")], calls);
    }
}
