// Placed in the crusade battle's scene: enters the crusade battle when the scene starts, as
// TowerArenaStart enters the tower arena, then removes itself.
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class CrusadeBattleStart : MonoBehaviour
{
	void Start()
	{
		Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.CRUSADE);
		Service.Get<SignalManager>().enterCrusadeBattleSignal.Dispatch();
		Object.Destroy(gameObject);
	}
}
