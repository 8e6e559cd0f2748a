/*
 * Stores view models keyed by ObjectId, keeping an ObservableCollection for ordered, observable
 * listing and a dictionary for lookup by id. Add, Remove and Clear change both together, so the
 * two stay in step when only these methods are used. Lookups differ on unknown ids: the indexer
 * throws ArgumentException, Get returns default, and Remove lets the dictionary's
 * KeyNotFoundException through. NextReservedId hands out ids from a separate counter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel
{
    /// <summary>
    /// Holds a collection of <see cref="VisorViewModel"/>s.
    /// </summary>
    public class ViewModelRepository<T> : IViewModelRepository<T> where T : IViewModel
    {
        private ObservableCollection<T> viewModels = new ObservableCollection<T>();
        private IDictionary<ObjectId, T> viewModelsById = new Dictionary<ObjectId, T>();

        private ReadOnlyObservableCollection<T> viewModelsReadOnly;

        /// <summary>
        /// Starts at long.MaxValue, 9223372036854775807, held as an unsigned value; the first
        /// NextReservedId call returns that number and the second returns 9223372036854775808.
        /// </summary>
        private ulong reservedId = long.MaxValue;

        /// <inheritdoc/>
        public IReadOnlyCollection<T> ViewModels
        {
            get
            {
                // The wrapper is created on first read and reused; it wraps the live collection,
                // so later adds and removes show through it.
                if (viewModelsReadOnly == null)
                {
                    viewModelsReadOnly = new ReadOnlyObservableCollection<T>(viewModels);
                }
                return viewModelsReadOnly;
            }
        }

        /// <inheritdoc/>
        public T this[ObjectId id]
        {
            get
            {
                try
                {
                    return viewModelsById[id];
                }
                catch (KeyNotFoundException)
                {
                    throw new ArgumentException("Unknown Object Identifier:" + id.ToString(), nameof(id));
                }
            }
        }

        /// <inheritdoc/>
        public void Add(ObjectId id, T viewModel)
        {
            // Checked before either structure changes, so a duplicate id leaves both untouched.
            if(viewModelsById.ContainsKey(id))
            {
                throw new ArgumentException("Object Identifier already in use:" + id.ToString(), nameof(id));
            }
            viewModelsById.Add(id, viewModel);
            viewModels.Add(viewModel);
        }

        /// <inheritdoc/>
        public void Remove(ObjectId id)
        {
            viewModels.Remove(viewModelsById[id]);
            viewModelsById.Remove(id);
        }


        /// <inheritdoc/>
        public T Get(ObjectId id)
        {
            if (viewModelsById.TryGetValue(id, out var viewModel))
            {
                return viewModel;
            }
            else
            {
                return default;
            }
        
        }

        /// <inheritdoc/>
        public void Clear()
        {
            viewModels.Clear();
            viewModelsById.Clear();
        }


        /// <summary>
        /// Returns new unique ObjectId.
        /// </summary>
        /// <returns></returns>
        public ulong NextReservedId()
        {
            return reservedId++;
        }
    }
}
