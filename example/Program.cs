/*
 * Builds visor view models with the factory, stores them in a repository by id and shows that a
 * second id 1 is refused. It then subscribes to scale changes, turns DisableScale on and off, and
 * feeds positions into a position history whose limit, point filter and colour come from one
 * UpdateProperties call. It ends by setting a line's positions from a flat float list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.ComponentModel.Components;
using Lormemex.Cogs.Math;
using Lormemex.Cogs.Visor.ViewModel;
using Lormemex.Cogs.Visor.ViewModel.Components;

// The application's part: log4net writes to the console.
log4net.Config.BasicConfigurator.Configure();

// The repository tests show that a duplicate Add throws ArgumentException and leaves the first
// view model stored.
var repository = new ViewModelRepository<VisorViewModel>();
VisorViewModel viewModel = ViewModelFactory.CreateViewModel(1);
repository.Add(viewModel.Id, viewModel);
repository.Add(2, ViewModelFactory.CreateViewModel(2));
Console.WriteLine($"Repository holds {repository.ViewModels.Count} view models; repository[2].Id = {repository[2].Id}");
try
{
    repository.Add(1, ViewModelFactory.CreateViewModel(1));
}
catch (ArgumentException e)
{
    Console.WriteLine($"Duplicate refused: {e.Message}");
}

// Subscribing calls back once straight away with an empty name, then with "Scale" for each change,
// so this prints once here and once for the next assignment.
viewModel.SubscribeComponent<ScaleComponent>((sender, name) => Console.WriteLine($"  ScaleComponent callback: '{name}'"));
viewModel.ScaleComponent.Scale = new Vector3d(2, 2, 2);
Console.WriteLine($"Scale: {Text(viewModel.ScaleComponent.Scale)}");
// DisableScale "true" makes Scale read (1, 1, 1) but keeps the stored (2, 2, 2), which returns
// when the value is set to "false".
viewModel.PropertiesComponent["DisableScale"] = "true";
Console.WriteLine($"Scale with DisableScale true: {Text(viewModel.ScaleComponent.Scale)}");
viewModel.PropertiesComponent["DisableScale"] = "false";
Console.WriteLine($"Scale with DisableScale false: {Text(viewModel.ScaleComponent.Scale)}");

var history = new PositionHistoryComponent();
// Adding to Components hands the component its view model, since the base ViewModel sets this on
// each new item.
viewModel.Components.Add(history);
// A limit of 4 keeps the last four x values, 2, 3, 4 and 6. The filter keeps a point only when it
// is at least 2.5 from the last kept point; over those four, as in the limit test, that gives 2
// and 6. The colour has three numbers, and the colour test shows a wrong count falling back to (1,
// 1, 1, 0.8).
viewModel.PropertiesComponent.UpdateProperties(new Dictionary<string, string>
{
    ["PositionHistoryLimit"] = "4",
    ["PositionHistoryPointFilterDistance"] = "2.5",
    ["PositionHistoryColor"] = "[0.2, 0.4, 0.6]",
});
foreach (double x in new[] { 1.0, 2.0, 3.0, 4.0, 6.0 })
{
    // Every one of these positions is valid, so every one is recorded.
    viewModel.PositionComponent.Position = new PositionValue(true, new DisplayPosition(new Vector3d(x, 0, 0)));
}
Console.WriteLine($"DisplayHistory (limit 4): {string.Join(", ", history.DisplayHistory.Select(Text))}");
Console.WriteLine($"DisplayHistoryPoints (2.5 apart): {string.Join(", ", history.DisplayHistoryPoints.Select(Text))}");
Console.WriteLine($"DisplayColor: {history.DisplayColor}");

var line = new LineComponent();
viewModel.Components.Add(line);
// Seven floats make two whole Vector3 values, (0, 0, 0) and (1, 2, 3), and the trailing 9 is
// dropped.
line.SetPositions([0, 0, 0, 1, 2, 3, 9]);
Console.WriteLine($"Line positions from 7 floats: {string.Join(", ", line.Positions)}");

static string Text(Vector3d v) => $"({v.X}, {v.Y}, {v.Z})";
