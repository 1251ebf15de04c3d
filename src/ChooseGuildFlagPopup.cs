/*
 * A popup for choosing a guild flag from the configured list of flag ids, which reports the choice
 * through a signal. Awake builds one clickable flag view per configured id and spawns a particle
 * effect used as the selection highlight. Show activates the popup, stops the highlight and
 * preselects the flag whose id was passed in. Each click on a flag moves the highlight to it and
 * records its id. Confirm hides the popup and dispatches the recorded id through
 * changeGuildFlagIdSignal.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChooseGuildFlagPopup : BasePopup
{
    public UITable table;
    public GameObject btn_close;
    public GameObject btn_confirm;

    List<GuildFlagView> listFlagViews;
    /// <summary>
    /// Holds the id of the highlighted flag, with -1 meaning none. SelectFlag compares against it
    /// to ignore repeat clicks.
    /// </summary>
    private int currentFlagSelect = -1;

    private ParticleRunAroundFx particleRunAroundFx;

    protected override void Awake()
    {
        base.Awake();
        InitFlag();
        particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_confirm).onClick += Confirm;
    }

    public void Show(int flagId)
    {
        NGUITools.SetActiveSelf(gameObject, true);

        // Stops any highlight left from an earlier opening before the new preselection runs. If
        // flagId matches no view, nothing is highlighted but currentFlagSelect keeps flagId.
        particleRunAroundFx.Stop();
        currentFlagSelect = flagId;
        DefaultFlagSelect();
    }

    private void DefaultFlagSelect()
    {
        for (int i = 0; i < listFlagViews.Count; i++)
        {
            if (listFlagViews[i].id == currentFlagSelect)
            {
                // Cleared first because SelectFlag ignores an id equal to currentFlagSelect.
                // Without this, the preselected flag would never get the highlight.
                currentFlagSelect = -1;
                SelectFlag(listFlagViews[i].gameObject);
                break;
            }
        }
    }

    private void Hide(GameObject o)
    {
        Hide();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    private void Confirm(GameObject o)
    {
        Hide();
        drataTo.Utils.Core.Service.Get<rot.main.telvodexager.SignalManager>().changeGuildFlagIdSignal.Dispatch(currentFlagSelect);
    }

    private void SelectFlag(GameObject o)
    {
        GuildFlagView gfv = o.GetComponent<GuildFlagView>();
        // A click on the flag that is already selected neither restarts the effect nor changes the
        // id.
        if (currentFlagSelect != gfv.id)
        {
            currentFlagSelect = gfv.id;
            particleRunAroundFx.Setup(o, 1f, true, 0.03f, 0.03f);
            particleRunAroundFx.Play();
        }
    }

    void InitFlag()
    {
        List<int> listId = drataTo.Utils.Core.Service.Get<ConfigManager>().GetGuildFlagConfig().listFlagId;
        listFlagViews = new List<GuildFlagView>();
        for (int i = 0; i < listId.Count; i++)
        {
            // Every flag is spawned under the table at 0.7 scale. The drag-scroll component and
            // widget collider make it both clickable and draggable with the table's scroll view.
            GameObject o = rot.main.guild.GuildUtils.SpawnFlag(table.gameObject, new UnityEngine.Vector3(0.7f, 0.7f, 0.7f));
            o.AddComponent<UIDragScrollView>();
            NGUITools.AddWidgetCollider(o);
            GuildFlagView gfv = o.GetComponent<GuildFlagView>();
            gfv.Show(rot.main.guild.GuildUtils.GetGuildFlagInfo(listId[i]), rot.main.guild.GuildFlagColorType.red);
            listFlagViews.Add(gfv);
            UIEventListener.Get(o).onClick += SelectFlag;
        }
        // Called once after all flags are added so the table lays them out in one pass.
        table.Reposition();
    }
}
