/*
 * Shows one devil shard: its icon, a rock sprite chosen by the tower's shard value, and either the
 * owned count or a dark cover when none is owned. Clicks do nothing.
 */
using System.Collections;
using rot.utils;
using drataTo.Utils.Core;

public class DevilPieceInventoryItemView : BaseInventoryItemView
{
    public UISprite bg;
    public UISprite rock;
    public UISprite shard_icon;
    public UILabel quantities;
    public UnityEngine.GameObject black;

    protected override void OnClickObj(UnityEngine.GameObject obj)
    {

    }

    protected override void OnShow(ICollectData collectData)
    {
        ShowShard(collectData);
        // RotCoroutiner runs the coroutine, which deactivates and reactivates this object one
        // frame later, so its components' disable and enable handlers run again.
        RotCoroutiner.StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return null;
        NGUITools.SetActiveSelf(gameObject, false);
        NGUITools.SetActiveSelf(gameObject, true);
    }

    protected void ShowShard(ICollectData collectData)
    {
        // The data must be ShardCollectData for the quantity read below.
        var cd = collectData as ShardCollectData;
        var isStock = cd.quantities > 0;
        shard_icon.spriteName = Utils.GetShardIcon(cd.GetShardInfo(), shard_icon);
        var towerHas = Service.Get<TowerOfDevilsManager>().GetTowerHasShard(collectData.ID);
        bg.spriteName = "shard_bg_1";
        // The value is appended to the sprite name, so a value of 2 gives "rock2".
        rock.spriteName = "rock" + towerHas;
        NGUITools.SetActive(shard_icon.gameObject, true);
        if (isStock)
        {
            NGUITools.SetActive(quantities.gameObject, true);
            NGUITools.SetActive(black, false);
            quantities.text = cd.quantities.ToString();
        }
        else
        {
            NGUITools.SetActive(black, true);
            NGUITools.SetActive(quantities.gameObject, false);
        }
    }
}
