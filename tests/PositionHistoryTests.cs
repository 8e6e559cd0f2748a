/*
 * Tests PositionHistoryComponent inside a factory view model. MoveTo sets valid positions along x,
 * each test changes the history's settings through PropertiesComponent, and the results are read
 * back from the history lists.
 */
using System.Linq;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.ComponentModel.Components;
using Lormemex.Cogs.Math;
using Lormemex.Cogs.Visor.ViewModel.Components;
using Xunit;

namespace Lormemex.Cogs.Visor.ViewModel.Tests;

public class PositionHistoryTests
{
    private readonly VisorViewModel viewModel = ViewModelFactory.CreateViewModel(1);
    private readonly PositionHistoryComponent history = new();

    public PositionHistoryTests()
    {
        // xUnit runs this constructor for every test, and adding the component to Components gives
        // it the view model it reads positions and properties from.
        viewModel.Components.Add(history);
    }

    private void MoveTo(params double[] xs)
    {
        foreach (double x in xs)
        {
            viewModel.PositionComponent.Position = new PositionValue(true, new DisplayPosition(new Vector3d(x, 0, 0)));
        }
    }

    private static double[] Xs(System.Collections.Generic.IEnumerable<Vector3d> positions) => positions.Select(p => p.X).ToArray();

    [Fact]
    public void RecordsValidPositionsOnly()
    {
        MoveTo(1, 2);
        // A default PositionValue has IsValid false, so it adds no point.
        viewModel.PositionComponent.Position = default;

        Assert.Equal([1.0, 2.0], Xs(history.DisplayHistory));
    }

    [Fact]
    public void LimitsAndFilterThinTheTrail()
    {
        viewModel.PropertiesComponent["PositionHistoryLimit"] = "4";
        viewModel.PropertiesComponent["PositionHistoryDisplayLimit"] = "3";
        viewModel.PropertiesComponent["PositionHistoryPointFilterDistance"] = "2";
        viewModel.PropertiesComponent["PositionHistoryPointDisplayLimit"] = "2";
        MoveTo(1, 2, 3, 4, 5, 6, 7);

        Assert.Equal([4.0, 5.0, 6.0, 7.0], history.History.Select(p => p.Position.X));
        Assert.Equal([5.0, 6.0, 7.0], Xs(history.DisplayHistory));
        // Moving through 1 to 7, History keeps the last four (4 to 7) and DisplayHistory the last
        // three. The points keep 4, drop 5 (1 away), keep 6 (2 away) and drop 7, within the point
        // display limit of 2.
        Assert.Equal([4.0, 6.0], Xs(history.DisplayHistoryPoints));
    }

    [Fact]
    public void HiddenOrNotUpdatedHistory()
    {
        MoveTo(20);
        viewModel.PropertiesComponent["ShowPositionHistory"] = "False";
        Assert.Empty(history.DisplayHistory);
        Assert.Empty(history.DisplayHistoryPoints);

        viewModel.PropertiesComponent["ShowPositionHistory"] = "true";
        viewModel.PropertiesComponent["PositionHistoryAutomaticUpdate"] = "false";
        MoveTo(40);
        // "False" is not the lowercase "true", so the history is hidden. With automatic update
        // off, the move to 40 leaves both display lists as they were at 20.
        Assert.Equal([20.0], Xs(history.DisplayHistory));
        Assert.Equal([20.0], Xs(history.DisplayHistoryPoints));
    }

    [Fact]
    public void ColorParsesFourFloatsElseWhite()
    {
        viewModel.PropertiesComponent["PositionHistoryColor"] = "[0.1, 0.2, 0.3, 0.4]";
        Assert.Equal(new Vector4(0.1f, 0.2f, 0.3f, 0.4f), history.DisplayColor);

        viewModel.PropertiesComponent["PositionHistoryColor"] = "[0.1, 0.2]";
        // Two numbers do not make a colour, so the white default with 0.8 alpha comes back.
        Assert.Equal(new Vector4(1f, 1f, 1f, 0.8f), history.DisplayColor);
    }
}
