#nullable enable
using System.Collections.Generic;

namespace Lormemex.Cogs.Visor.ViewModel
{
    using Lormemex.Cogs.ComponentModel;

    /// <summary>
    /// Interface for view model repository
    /// </summary>
    /// <typeparam name="T">ViewModel type</typeparam>
    public interface IViewModelRepository<T> 
        where T : IViewModel
    {
        /// <summary>
        /// Gets an enumerator of all view models
        /// </summary>
        IReadOnlyCollection<T> ViewModels { get; }

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="id">View model id</param>
        /// <returns>Matching view model</returns>
        T this[ObjectId id] { get; }

        /// <summary>
        /// Add view model by id
        /// </summary>
        /// <param name="id">View model id</param>
        /// <param name="viewModel">View model to add</param>
        void Add(ObjectId id, T viewModel);

        /// <summary>
        /// Remove view model
        /// </summary>
        /// <param name="id">View model id</param>
        void Remove(ObjectId id);

        /// <summary>
        /// Get a view model
        /// </summary>
        /// <param name="id">View model id</param>
        /// <returns>Matching view model</returns>
        T Get(ObjectId id);

        /// <summary>
        /// Clear all view model entries
        /// </summary>
        void Clear();

        /// <summary>
        /// Get next reserved ID in this repository
        /// </summary>
        ulong NextReservedId();
    }
}
