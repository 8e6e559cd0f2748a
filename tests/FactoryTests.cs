/*
 * Checks that the factory gives a view model with the requested id and ten standard components in
 * a fixed order, each being the instance its typed property returns.
 */
using System.Linq;
using Xunit;

namespace Lormemex.Cogs.Visor.ViewModel.Tests;

public class FactoryTests
{
    [Fact]
    public void CreateViewModel_HoldsTheStandardComponentsUnderTheirProperties()
    {
        VisorViewModel viewModel = ViewModelFactory.CreateViewModel(42);

        Assert.Equal(42UL, (ulong)viewModel.Id);
        object[] typed =
        [
            viewModel.VisorComponent, viewModel.PositionComponent, viewModel.HierarchyComponent,
            viewModel.SelectionComponent, viewModel.RotationComponent, viewModel.ViewerFilterComponent,
            viewModel.VisibilityComponent, viewModel.ScaleComponent, viewModel.PropertiesComponent,
            viewModel.RenderComponent
        ];
        // Comparing the whole sequences checks count and order, so an extra, missing or reordered
        // component fails.
        Assert.Equal(typed, viewModel.Components.Cast<object>());
    }
}
