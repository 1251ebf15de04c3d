using UnityEngine;

// The text colours the screens use: bonus stats, each equipment quality (indexed by Quality),
// formation buffs and debuffs, and the loading screen's asset info.
public class TextColorTools : MonoBehaviour
{
    public TextFormatData bonusStatsColor = new TextFormatData { color = "00ff00" };
    public TextFormatData[] equipmentQuality =
    {
        new TextFormatData { color = "ffffff" },
        new TextFormatData { color = "00ff00" },
        new TextFormatData { color = "0080ff" },
        new TextFormatData { color = "c040ff" },
        new TextFormatData { color = "ff8000" }
    };
    public TextFormatData formationBuff = new TextFormatData { color = "00ff00" };
    public TextFormatData formationDeBuff = new TextFormatData { color = "ff0000" };
    public TextFormatData loadingAssetInfo = new TextFormatData { color = "ffffff" };
}
