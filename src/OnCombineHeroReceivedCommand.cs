// The server combined the heroes: the ones used ("collectedHeroIds") leave every team and the
// collection, the new hero ("hero", as owned heroes come) joins it, and its result popup opens.
using drataTo.Utils.Core;
using LitJson;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnCombineHeroReceivedCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		int[] used = obj.GetIntArray("collectedHeroIds");
		for (int i = 0; i < used.Length; i++)
		{
			Service.Get<UserTeam>().DissmissAll(used[i]);
			collect.hero.Remove(used[i].ToString());
		}
		HeroCollectData hero = JsonMapper.ToObject<HeroCollectItem>(obj.GetSFSObject("hero").ToJson()).ToHeroCollectData();
		collect.hero[hero.collectID.ToString()] = hero;
		Service.Get<HeroCombineManager>().Reset();
		Service.Get<SignalManager>().showHeroCombineResultPopupSignal.Dispatch(new HeroCombineResultParameter(hero.ID, new EventDelegate()));
	}
}
