/*
 * Shows one formation cell's slot number with its attack and defence percentage bonuses, each
 * coloured as a buff or a debuff.
 */
using UnityEngine;

public class FormationCellBuffView : MonoBehaviour
{
	public UILabel slot;

	public UILabel lb_atk;

	public UILabel lb_def;

	public void Show (int slot, double atk, double def)
	{
		// A plus sign is added only above zero and the int cast truncates toward zero, so 12.7
		// shows +12% and -3.9 shows -3%. Zero shows as 0% in buff colour, because GetFormationData
		// treats zero as a buff.
		string str = atk > 0 ? "+" : string.Empty;
		string str2 = def > 0 ? "+" : string.Empty;
		this.slot.text = slot.ToString ();
		lb_atk.text = str + (int)atk + "%";
		lb_def.text = str2 + (int)def + "%";
		Utils.ShowText (lb_atk, GetFormationData (atk), lb_atk.text);
		Utils.ShowText (lb_def, GetFormationData (def), lb_def.text);
	}

	private TextFormatData GetFormationData (double value)
	{
		return value >= 0 ? ScriptableObjectData.textColorTools.formationBuff : ScriptableObjectData.textColorTools.formationDeBuff;
	}
}
