// Hands the inventory item view to the shared hero-and-item mediator logic.
public class NormalInventoryItemMediator : AbsHeroAndItemInventoryItemMediator
{
    [Inject]
    public NormalInventoryItemView view { get; set; }

    protected override NormalInventoryItemView GetView()
    {
        return view;
    }
}
