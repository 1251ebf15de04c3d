// The battle scene's HUD set-up: the root the HUDs hang under, the battle interface, and the prefabs a unit's HUD is made of.
using UnityEngine;

public class HUDConfigInScene : MonoSingleton<HUDConfigInScene>
{
	public Transform HUDRoot;
	public GameObject InterfaceObj;
	public GameObject HUDPrefab;
	public GameObject SpawnDamagePrefab;
	public GameObject SpawnEffectPrefab;
	public GameObject SmallHpBarPrefab;
	public GameObject MediumHpBarPrefab;
}
