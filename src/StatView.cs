/*
 * Shows a stat name with its value and an optional coloured bonus. Show turns the bonus into a
 * signed amount with GetBonus, TextValue builds the NGUI colour-tagged text, and the extra suffix
 * is appended.
 */
using UnityEngine;

public class StatView : MonoBehaviour {
    public UILabel tittle;
    public UILabel value;

    public void Show(string title, double value, double bonusValue = 0, StatTransferType type = StatTransferType.NONE, string addtional = "") {
        tittle.text = title;
        float bonus = GetBonus((float)value, (float)bonusValue, type);
        this.value.text = TextValue((float)value, bonus) + addtional;
    }


    private int Transfer(int value, int bonusValue, StatTransferType type) {
        switch (type) {
            case StatTransferType.PLUS:
                return value + bonusValue;
            case StatTransferType.MINUS:
                return value - bonusValue;
            case StatTransferType.MINUS_PERCENT:
                return (int)(value * (1 - bonusValue / 100f));
            case StatTransferType.PLUS_PERCENT:
                return (int)(value * (1 + bonusValue / 100f));
        }
        return value;
    }

    /// <summary>
    /// Percent types scale by the base value: value 200 with bonus 10 gives +20 for PLUS_PERCENT
    /// and -20 for MINUS_PERCENT, while PLUS gives +10, MINUS gives -10 and NONE gives 0.
    /// </summary>
    private float GetBonus(float value, float bonusValue, StatTransferType type) {
        int valueBonus = 0;
        switch (type) {
            case StatTransferType.PLUS:
                return bonusValue;
            case StatTransferType.MINUS:
                return bonusValue * -1;
            case StatTransferType.MINUS_PERCENT:
                return value * (bonusValue / 100f) * -1;
            case StatTransferType.PLUS_PERCENT:
                return value * (bonusValue / 100f);
        }
        return valueBonus;
    }

    private string TextValue(float value, float bonusValue) {
        string bonusColor = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
        string text = value.ToString();

        // A zero bonus leaves the plain value. Otherwise the sign and the absolute bonus are
        // wrapped in the colour tag, and [-] ends the colour.
        if (bonusValue != 0) {
            string textBonus = bonusValue > 0 ? "+" : "-";
            textBonus += Mathf.Abs(bonusValue);

            string textBonusFormat = text + "([" + bonusColor + "]" + textBonus + "[-])";

            string totalValueFormat = "[" + bonusColor + "]" + (value + bonusValue) + "[-]";
            // A zero base shows only the coloured total, so value 0 with bonus 5 shows a coloured
            // 5, while value 200 with bonus 20 shows 200(+20) with the bonus coloured.
            if (value == 0) {
                text = totalValueFormat;
            } else {
                text = textBonusFormat;
            }
            
        }
        return text;
    }
}
