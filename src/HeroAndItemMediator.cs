// Hands the hero-and-item popup to the shared hero-and-item mediator logic.
public class HeroAndItemMediator : AbsHeroAndItemMediator
{
    [Inject]
    public HeroAndItemPopup view { get; set; }

    protected override HeroAndItemPopup GetView()
    {
        return view;
    }
}
