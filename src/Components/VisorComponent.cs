/*
 * Holds the view model's object id and a nullable parent id that starts as null; both are assigned
 * through SetProperty.
 */
using Lormemex.Cogs.ComponentModel;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class VisorComponent : ViewModelComponent
{
    private ObjectId id;
    private ObjectId? parentId;

    public ObjectId Id
    {
        get => id;
        set => SetProperty(ref id, value);
    }

    public ObjectId? ParentId
    {
        get => parentId;
        set => SetProperty(ref parentId, value);
    }
}
