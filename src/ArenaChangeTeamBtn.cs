/*
 * Button for one arena team type, set by the type field. A click dispatches the team-select signal
 * only when that type isn't already selected. OnChange restyles the button against the newly
 * selected team, and Awake subscribes the click and styles from GameStaticData's current
 * selection.
 */
using UnityEngine;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

public class ArenaChangeTeamBtn : View
{
  private const string ATTACK_SELECT = "btnAttackTop";
  private const string ATTACK_UNSELECT = "btnDefTop";
  private const string DEF_SELECT = "btnAttackBot";
  private const string DEF_UNSELECT = "btnDefBot";

  public UISprite sp;
  public UILabel lb;
  public Color color;
  public ArenaTeamType type;

  void Awake()
  {
    UIEventListener.Get(gameObject).onClick += ChangeTeam;
    OnChange(Service.Get<GameStaticData>().arenaTeamType);
  }

  public void OnChange(ArenaTeamType arenaTeamType)
  {
    string spName = string.Empty;
    int depth = 0;
    // Enum value 0 takes the ATTACK_ sprite names and any other value the DEF_ ones. The selected
    // button is white at depth -7, above an unselected one tinted by color at -8.
    if (arenaTeamType == type)
    {
      spName = (int)type == 0 ? ATTACK_SELECT : DEF_SELECT;
      lb.color = Color.white;
      depth = -7;
    }
    else
    {
      spName = (int)type == 0 ? ATTACK_UNSELECT : DEF_UNSELECT;
      lb.color = color;
      depth = -8;
    }
    sp.spriteName = spName;
    sp.MakePixelPerfect();
    sp.depth = depth;
  }

  private void ChangeTeam(GameObject o)
  {
    if (Service.Get<GameStaticData>().arenaTeamType != type)
    {
      Service.Get<SignalManager>().changeArenaTeamSelectSignal.Dispatch(type);
    }
  }
}
