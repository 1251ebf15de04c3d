/*
 * On Start, switches the game mode to TOWER, signals entry to the tower arena, then destroys its
 * own GameObject.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class TowerArenaStart : MonoBehaviour
{
  void Start()
  {
    Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.TOWER);
    Service.Get<SignalManager>().enterTowerArenaSignal.Dispatch();
    Object.Destroy(gameObject);
  }
}
