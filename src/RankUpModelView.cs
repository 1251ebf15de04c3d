/*
 * Fills a hero card with a name colored by grade, a star sprite, scroll name, icon and required
 * scroll count, plus a 3D model preview. Show builds a HeroData from the hero id and picks a model
 * container by index from shared static data. Start hooks the parent panel's clip movement so the
 * model is re-anchored to the UI while the card scrolls. The button handlers wired in Awake read
 * heroData, so Show must run before either button is clicked.
 */
using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class RankUpModelView : MonoBehaviour
{
    public UILabel lb_name;
    public UISprite sp_star;
    public UISprite sp_icon;
    public UILabel lb_scrollName;
    public UILabel lb_scrollQuantity;
    public UILabel lb_title;
    public GameObject modelRoot;
    public GameObject btn_scroll;
    public GameObject btn_viewStats;
    
    private HeroData heroData;
    private GameObject modelContainer;

    void Awake()
    {
        UIEventListener.Get(btn_viewStats).onClick += ViewHeroStats;
        UIEventListener.Get(btn_scroll).onClick += ViewScrollInfo;
    }

    void Start()
    {
        // anchor UI and model position
        UIPanel pane = NGUITools.FindInParents<UIPanel>(gameObject);
        // Runs on every clip move of the enclosing panel so the 3D model follows the scrolled UI.
        // It is skipped while the card is inactive or before Show has assigned modelContainer.
        pane.onClipMove += (panel) =>
                {
                    if (NGUITools.GetActive(gameObject) && modelContainer != null)
                    {
                        Utils.AnchorUIAndModelPosition(modelRoot, modelContainer, 0.85f);
                    }
                };
    }

    public void Show(int heroId, int index, bool isRankUp)
    {
        NGUITools.SetActiveSelf(gameObject, true);

        heroData = new HeroData(heroId, 1, 0);
        int groupId = heroData.HeroAdvanceStats.group;
        // Index selects one of the shared model roots in static data, so two cards given the same
        // index share one container; the index must be within the returned collection.
        modelContainer = Service.Get<GameStaticData>().GetHeroInfoModelRoot()[index];

        lb_name.text = NameFormat(Utils.GetHeroFullName(heroData), heroData.HeroAdvanceStats.grade);

        // show star
        sp_star.spriteName = Utils.GetHeroStarSpriteName(heroData);
        sp_star.MakePixelPerfect();

        // show scroll name
        lb_scrollName.text = Utils.GetScrollShortName(groupId);

        // show scroll icon
        sp_icon.spriteName = Utils.GetScrollIcon(groupId, sp_icon);

        // show quantity
        lb_scrollQuantity.text = GetQuantity(isRankUp).ToString();

        // set title
        lb_title.text = isRankUp ? LocalizationText.REQUIRE_FOR_RANKUP : LocalizationText.REQUIRE_FOR_SUMMON;

        // show model
        Utils.LoadModelReview(heroData, modelRoot, modelContainer, null, 0.85f, true);
    }

    private string NameFormat(string name, int grade)
    {
        // Grade is one-based: grade 1 picks the first entry and grade 6 the last. Any grade
        // outside 1..6 throws an index exception on the return line.
        string[] colorString = {
                                   "adadad",
                                   "8997d6",
                                   "4bb51c",
                                   "4ca1f1",
                                   "ad51f4",
                                   "fee300"
                               };
        // Wraps the name in an NGUI color tag, e.g. grade 3 gives "[4bb51c]" + name + "[-]", where
        // "[-]" ends the color.
        return "[" + colorString[grade - 1] + "]" + name + "[-]";
    }

    public void Hide()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    private void ViewScrollInfo(GameObject o)
    {
        Service.Get<SignalManager>().showScrollDescriptionPopupSignal.Dispatch(heroData.HeroAdvanceStats.group);
    }

    private void ViewHeroStats(GameObject o)
    {
        // generate a max level hero lv 30
         HeroCollectData data = new HeroCollectData();
        // Only the hero id is copied from heroData, with a fixed level of 30, so the stats popup
        // shows that level whatever the real hero's level.
        data.ID = heroData.heroID;
        data.lv = 30;
        Service.Get<SignalManager>().showDungeonHeroInfoPopupSignal.Dispatch(data, true);
    }

    private int GetQuantity(bool isRankUp)
    {
        // Rank-up looks up its requirement at grade - 1, while summoning looks up at grade itself,
        // so the two configs are keyed differently for the same hero.
        if (isRankUp)
            return Service.Get<ConfigManager>().GetHeroRankupConfig().GetRequirement(heroData.HeroAdvanceStats.grade - 1).scrollCount;
        else
            return Service.Get<ConfigManager>().GetScrollSummoningConfig().GetScrollSummoningRequire(heroData.HeroAdvanceStats.grade).requiredScrolls;
    }
}
