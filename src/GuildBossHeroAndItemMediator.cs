/// <summary>
/// Hands the base mediator the injected GuildBossHeroPopup as its view.
/// </summary>
public class GuildBossHeroAndItemMediator : AbsHeroAndItemMediator 
{
	
	[Inject]
	public GuildBossHeroPopup view { get; set; }

    protected override HeroAndItemPopup GetView()
    {
        return view;
    }
}
