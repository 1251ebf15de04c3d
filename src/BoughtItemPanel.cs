// The panel of a bought item; its set-up parameter carries nothing in this code base, so it only shows.
using UnityEngine;

public class BoughtItemPanel : MonoBehaviour
{
	public void Setup(SetupBoughtPanelParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
	}
}
