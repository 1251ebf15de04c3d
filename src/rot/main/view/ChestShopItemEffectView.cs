// The flash of a revealed chest item: one effect for each grade; playing a grade turns its effect on and the others off.
using UnityEngine;

namespace rot.main.view
{
	public class ChestShopItemEffectView : MonoBehaviour
	{
		// Indexed by grade.
		public GameObject[] gradeEffects;

		public void PlayEffect(int grade)
		{
			for (int i = 0; i < gradeEffects.Length; i++)
			{
				NGUITools.SetActive(gradeEffects[i], i == grade);
			}
		}
	}
}
