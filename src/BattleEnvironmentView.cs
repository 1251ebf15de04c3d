// The battle map's scenery: it can be tinted (black while a skill is in focus) and cleared away.
using UnityEngine;

public class BattleEnvironmentView : MonoBehaviour
{
	public void SetColor(Color color)
	{
		foreach (Renderer r in GetComponentsInChildren<Renderer>(true)) r.material.color = color;
	}

	public void Clear()
	{
		for (int i = transform.childCount - 1; i >= 0; i--) Destroy(transform.GetChild(i).gameObject);
	}
}
