using ComLibrary.Enums;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.ComponentModel.Components;
using Lormemex.Cogs.Visor.ViewModel.Components;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lormemex.Cogs.Visor.ViewModel
{
    /// <summary>
    /// ViewModel wrapping the components that are used by the Visor.
    /// </summary>
    public class VisorViewModel : ComponentModel.ViewModel
    {
        /// <summary>
        /// Gets the Id of the object.
        /// </summary>
        public ObjectId Id => VisorComponent.Id;

        /// <summary>
        /// Subscriptions are kept so components added to Components later also get hooked up,
        /// through Components_CollectionChanged.
        /// </summary>
        private List<ComponentSubscription> subscriptions = new List<ComponentSubscription>();
        // The collection that the handler is attached to, and the components it held after its last change.
        private ComponentCollection watchedComponents;
        private List<ViewModelComponent> heldComponents;
        internal VisorViewModel()
        {
            // The Components collection is watched only after it has been assigned. Assigning
            // Components raises PropertyChanged, and that attaches the collection handler.
            PropertyChanged += VisorViewModel_PropertyChanged;
        }

        // Use event handlers instead of overriding OnXXX as the documentation doesn't indicate what you miss by not calling the base functions.
        void VisorViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An empty property name means all properties changed, so it is handled like a change
            // to Components. The handler moves from the collection watched so far to the current one.
            if (e.PropertyName == "" || e.PropertyName == nameof(Components))
            {
                if (watchedComponents != null)
                {
                    watchedComponents.CollectionChanged -= Components_CollectionChanged;
                }
                watchedComponents = Components;
                heldComponents = Components?.ToList();
                if (Components != null)
                {
                    Components.CollectionChanged += Components_CollectionChanged;
                }
            }
        }

        void Components_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Replace is handled as a Remove followed by an Add. A Reset (Clear) carries no old
            // items, so the components held before it count as removed.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                foreach (var removed in e.OldItems ?? heldComponents)
                {
                    foreach (var sub in subscriptions.Where(sub => sub.Type.IsAssignableFrom(removed.GetType())))
                    {
                        // Detaches the handler and reports the removal by calling back with a null
                        // sender.
                        RemoveSubscription(removed as ViewModelComponent, sub);
                    }
                }
            }
            if(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                foreach(var added in e.NewItems)
                {
                    // Matches by assignability, so a subscription to a base type also attaches to
                    // derived components.
                    foreach(var sub in subscriptions.Where(sub => sub.Type.IsAssignableFrom(added.GetType())))
                    {
                        AddSubscription(added as ViewModelComponent, sub);
                    }
                }
            }
            heldComponents = Components.ToList();
        }

        /// <summary>
        /// Holds the <see cref="VisorComponent"/> that identifies the ViewModel.
        /// </summary>
        public VisorComponent VisorComponent { get; internal set; }

        /// <summary>
        /// Holds the position <see cref="PositionComponent"/> of the ViewModel.
        /// </summary>
        public PositionComponent PositionComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="RotationComponent"/> of the ViewModel.
        /// </summary>
        public RotationComponent RotationComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="ScaleComponent"/> of the ViewModel.
        /// </summary>
        public ScaleComponent ScaleComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="RenderComponent"/> of the ViewModel.
        /// </summary>
        public RenderComponent RenderComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="HierarchyComponent"/> of the ViewModel.
        /// </summary>
        public HierarchyComponent HierarchyComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="SelectionComponent"/> of the ViewModel.
        /// </summary>
        public SelectionComponent SelectionComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="ViewerFilterComponent"/> of the ViewModel.
        /// </summary>
        public ViewerFilterComponent ViewerFilterComponent { get; internal set; }

        /// <summary>
        /// Holds the <see cref="VisibilityComponent"/> of the ViewModel.
        /// </summary>
        public VisibilityComponent VisibilityComponent { get; internal set; }

        /// <summary>
        /// Properties component.
        /// </summary>
        public PropertiesComponent PropertiesComponent { get; internal set; }

        /// <summary>
        /// Links one callback to the component type it watches. Its PropertyChanged method forwards
        /// the sender and the property name to the callback.
        /// </summary>
        private class ComponentSubscription
        {
            public Action<Object, string> Callback { get; private set; }
            public Type Type { get; private set; }

            public ComponentSubscription(Action<Object, string> callback, Type t)
            {
                Callback = callback;
                Type = t;
            }

            internal void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                Callback(sender, e.PropertyName);
            }
        }

        /// <summary>
        /// Subscribes to a component when added/removed.
        /// </summary>
        /// <typeparam name="T">Type of component.</typeparam>
        /// <param name="callback">Callback method.</param>
        public void SubscribeComponent<T>(Action<Object, string> callback) where T: ViewModelComponent
        {
            // Recorded first, so that components added later are also picked up.
            ComponentSubscription subscription = new ComponentSubscription(callback, typeof(T));
            subscriptions.Add(subscription);
            // If the component is already present, it is attached right away, and the callback
            // runs at once.
            var component = GetComponent<T>();
            if(component != null)
            {
                AddSubscription(component, subscription);
            }
        }

        private void AddSubscription(ViewModelComponent comp, ComponentSubscription sub)
        {
            comp.PropertyChanged += sub.PropertyChanged;
            // An initial call with an empty name tells the callback to read the whole component.
            sub.Callback(comp, "");
        }

        /// <summary>
        /// Unsubscribes to the component.
        /// </summary>
        /// <typeparam name="T">Type of component.</typeparam>
        /// <param name="callback">Callback method.</param>
        public void UnsubscribeComponent<T>(Action<Object, string> callback) where T : ViewModelComponent
        {
            // The callback is found by delegate equality only, not by type. Single throws if the
            // callback was never subscribed or was subscribed more than once.
            var sub = subscriptions.Where(s => s.Callback == callback).Single();
            subscriptions.Remove(sub);
            var component = GetComponent<T>();
            if(component != null)
            {
                // A subscriber that is leaving on its own gets no null callback.
                RemoveSubscription(component, sub, true);
            }
        }

        private void RemoveSubscription(ViewModelComponent comp, ComponentSubscription sub, bool unsubscribing=false)
        {
            comp.PropertyChanged -= sub.PropertyChanged;

            if (!unsubscribing)
            {
                // A null sender with an empty name tells the callback that its component is gone.
                sub.Callback(null, "");
            }
        }
    }
}
