// Goes to the place an achievement's shortcut names, as the achievement row's shortcut button does.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

/// <summary>
/// Maps the injected shortcut text to one of GoToTakenPlaceManager's place constants and passes it
/// to that manager's OnClick with a null second argument; HERO and ITEM lead to the same place.
/// </summary>
public class AchievementShortcutCmd : Command
{
    [Inject]
    public string shortcut { get; set; }

    public override void Execute()
    {
        // -1 stands for a shortcut with no place: an unknown, empty or null shortcut matches no
        // case, leaves it at -1, and the check below skips the call.
        int place = -1;
        switch (shortcut)
        {
            case "SCENARIO": place = GoToTakenPlaceManager.WORLDMAP; break;
            case "SHOP": place = GoToTakenPlaceManager.SHOP_DRAW; break;
            case "HERO":
            case "ITEM": place = GoToTakenPlaceManager.HERO_ITEM; break;
            case "FRIEND": place = GoToTakenPlaceManager.FRIEND; break;
            case "TOWER": place = GoToTakenPlaceManager.TOWER; break;
            case "ARENA": place = GoToTakenPlaceManager.ARENA; break;
            case "SIEGE": place = GoToTakenPlaceManager.DEVIL_SIEGE_BATTLE; break;
            case "DEFENCE": place = GoToTakenPlaceManager.DEFENSE_MODE; break;
        }
        if (place >= 0)
        {
            Service.Get<GoToTakenPlaceManager>().OnClick(place, null);
        }
    }
}
