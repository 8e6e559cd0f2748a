/*
 * Builds a VisorViewModel with a fixed set of ten components from the shared component model. Each
 * component is created once, added to the view model's Components collection and also assigned to
 * the matching typed property, so both reach the same instances. Only the VisorComponent receives
 * the id, and VisorViewModel.Id reads it back from there.
 */
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.ComponentModel.Components;
using Lormemex.Cogs.Visor.ViewModel.Components;

namespace Lormemex.Cogs.Visor.ViewModel
{
    /// <summary>
    /// Factory class for building <see cref="VisorViewModel"/>s.
    /// </summary>
    public class ViewModelFactory
    {
        /// <summary>
        /// Factory method for building a predefined set of <see cref="VisorViewModel"/>s.
        /// </summary>
        public static VisorViewModel CreateViewModel(ObjectId id)
        {
            // The id lives only in this component; for example, CreateViewModel(5) gives a view
            // model whose Id is 5.
            var visorComponent = new VisorComponent { Id = id };
            var positionComponent = new PositionComponent();

            var hierarchyComponent = new HierarchyComponent();

            var selectionComponent = new SelectionComponent();

            var rotationComponent = new RotationComponent();

            var viewerFilterComponent = new ViewerFilterComponent();
            var visibilityComponent = new VisibilityComponent();
            var scaleComponent = new ScaleComponent();
            var propertiesComponent = new PropertiesComponent();
            var renderComponent = new RenderComponent();

            // The collection initializer fills the collection before it is assigned to Components,
            // so these adds happen before the view model attaches its CollectionChanged handler.
            var viewModel = new VisorViewModel
            {
                Components = new ComponentCollection
                {
                    visorComponent,
                    positionComponent,
                    hierarchyComponent,
                    selectionComponent,
                    rotationComponent,
                    viewerFilterComponent,
                    visibilityComponent,
                    scaleComponent,
                    propertiesComponent,
                    renderComponent
                },
                VisorComponent = visorComponent,
                PositionComponent = positionComponent,
                RotationComponent = rotationComponent,
                ScaleComponent = scaleComponent,
                HierarchyComponent = hierarchyComponent,
                SelectionComponent = selectionComponent,
                ViewerFilterComponent = viewerFilterComponent,
                VisibilityComponent = visibilityComponent,
                PropertiesComponent = propertiesComponent,
                RenderComponent = renderComponent
            };

            // Each call returns a new view model with new components; nothing is cached or
            // registered in a repository.
            return viewModel;
        }
    }
}
