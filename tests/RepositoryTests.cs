/*
 * Tests ViewModelRepository, which keys view models by id. Lookups return the stored instance,
 * ViewModels keeps the order of addition, and reserved ids count up from a fixed start.
 */
using System;
using Xunit;

namespace Lormemex.Cogs.Visor.ViewModel.Tests;

public class RepositoryTests
{
    [Fact]
    public void KeepsViewModelsById()
    {
        var repository = new ViewModelRepository<VisorViewModel>();
        VisorViewModel first = ViewModelFactory.CreateViewModel(1);
        VisorViewModel second = ViewModelFactory.CreateViewModel(2);
        repository.Add(1, first);
        repository.Add(2, second);

        Assert.Same(second, repository[2]);
        Assert.Same(first, repository.Get(1));
        Assert.Equal([first, second], repository.ViewModels);

        repository.Remove(1);
        Assert.Null(repository.Get(1));
        Assert.Equal([second], repository.ViewModels);

        repository.Clear();
        Assert.Empty(repository.ViewModels);
        Assert.Null(repository.Get(2));
    }

    [Fact]
    public void DuplicateAndUnknownIds()
    {
        var repository = new ViewModelRepository<VisorViewModel>();
        VisorViewModel first = ViewModelFactory.CreateViewModel(1);
        repository.Add(1, first);

        // A duplicate id throws and leaves the first view model in place.
        Assert.Throws<ArgumentException>(() => repository.Add(1, ViewModelFactory.CreateViewModel(1)));
        Assert.Same(first, repository[1]);
        Assert.Equal([first], repository.ViewModels);

        // For an unknown id, the indexer throws ArgumentException while Get returns null.
        Assert.Throws<ArgumentException>(() => repository[7]);
        Assert.Null(repository.Get(7));
    }

    [Fact]
    public void NextReservedIdStartsAtLongMaxValueAndCountsUp()
    {
        var repository = new ViewModelRepository<VisorViewModel>();

        // Reserved ids start at long.MaxValue taken as a ulong and rise by one with each call.
        Assert.Equal((ulong)long.MaxValue, repository.NextReservedId());
        Assert.Equal((ulong)long.MaxValue + 1, repository.NextReservedId());
    }
}
