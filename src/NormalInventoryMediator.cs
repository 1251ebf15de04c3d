// Hands the inventory view to the shared hero-and-item mediator logic.
public class NormalInventoryMediator : AbsHeroAndItemInventoryMediator
{
    [Inject]
    public NormalInventoryView view { get; set; }

    protected override NormalInventoryView GetView()
    {
        return view;
    }
}
