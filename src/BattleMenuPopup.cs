/*
 * Battle menu popup. Awake requests a shared resources panel showing gold and gems, titled with
 * the battle text, whose back action closes the popup. It also assigns the background texture once
 * the loader reports success. Each enable starts the battle-menu music and fires the battle-menu
 * tutorial key.
 */
using UnityEngine;
using rot.main.telvodexager;
using drataTo.Utils.Core;

public class BattleMenuPopup : BasePopup
{
	public UITexture bg;

	private void Awake()
	{
		base.Awake();
		EventDelegate backDelegate = new EventDelegate(() => {
			BackPopup(null);
		});
		
		InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[]{UpdateType.GOLD, UpdateType.GEM}, LocalizationText.BATTLE_LOWER, backDelegate);
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);

		RotTextureTools.OnGetTextureSuccess successDelegate = delegate(Texture texture) {
			bg.mainTexture = texture;
		};

		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, successDelegate);
	}

	protected override void onEnable() {
		base.onEnable();
		
		SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.GetMusicPath(MusicScene.BATTLE_MENU));

		Service.Get<TutorialManager>().Dispatch(TutorialKey.BATTLE_MENU);
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}
	
	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}
}
