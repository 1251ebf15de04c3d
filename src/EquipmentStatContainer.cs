// The stat lines of an equipment, main stat first, each marked against the compared item; lines past the stats hide.
using UnityEngine;

public class EquipmentStatContainer : MonoBehaviour
{
	public PropertyInfoView[] rows;

	// Puts the lines from the top edge of the widget they sit in, moved by offset.
	public void SetOffset(UIWidget parent, int offset)
	{
		transform.localPosition = new Vector3(0f, parent.height * 0.5f + offset, 0f);
	}

	// A missing or short comparer counts as the same (0).
	public void Show(EquipmentPropertyInfo[] infos, int[] comparer = null)
	{
		for (int i = 0; i < rows.Length; i++)
		{
			if (i < infos.Length) rows[i].Show(infos[i], comparer != null && i < comparer.Length ? comparer[i] : 0);
			else rows[i].Hide();
		}
	}
}
