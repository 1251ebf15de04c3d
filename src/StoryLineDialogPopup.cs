/*
 * Shows one line of story dialog with a typewriter text effect and one NPC portrait placed at the
 * left or right anchor. Show resets the effect, starts the text sound, turns on the matching NPC
 * and positions it. The first tap completes the typing. A tap after onFinished has set
 * finishTextEffect runs onComplete. The skip button, shown only when onSkip is set, and the
 * Android back key both close the popup and run onSkip.
 */
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.story;
using UnityEngine;

public class StoryLineDialogPopup : BasePopup
{
	public UILabel lb_name;

	public UILabel lb_content;

	public TypewriterEffect typewriterEffect;

	public GameObject btn_touch;

	public GameObject left_anchor;

	public GameObject right_anchor;

	public UIPlayTween tween;

    public NpcView curNpc;

	private NpcView[] npc;

	private ShowDialogParameter parameter;

    public GameObject btn_skip;

	private bool finishTextEffect;

	protected override void Awake()
	{
		base.Awake ();

		// Includes inactive NPCs, because ActiveNpc switches them on and off.
		npc = GetComponentsInChildren<NpcView>(true);
		typewriterEffect.onFinished.Add(new EventDelegate(delegate()
			{
				finishTextEffect = true;
				SoundManager.Get().StopSfx(UISfx.TEXT_RUNS);
			}));

		UIEventListener.Get(btn_touch).onClick += ClickGameObject;
        UIEventListener.Get(btn_skip).onClick += Skip;
	}

	protected override void onEnable()
	{
		base.onEnable();
		tween.Play(true);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void OnAndroidBack()
	{
		Skip(null);
	}

	protected override void OnDisable()
	{
 
		base.OnDisable();
		// Stops the text sound when the popup closes before the typing has finished.
		SoundManager.Get().StopSfx(UISfx.TEXT_RUNS);
	}

	public void Show(ShowDialogParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
        NGUITools.SetActive(btn_skip.gameObject, parameter.onSkip != null);
        this.parameter = parameter;
		finishTextEffect = false;
		lb_name.text = parameter.name;
		lb_content.text = parameter.content;
		typewriterEffect.ResetWithOutFinish();
		SoundManager.Get().PlaySfx(UISfx.TEXT_RUNS, true, false);
		ActiveNpc();
		AnchorNpc();
	}

	void AnchorNpc()
	{
		// The anchor's integer value indexes the two-entry arrays below, so it must be 0 or 1;
		// index 0 pairs no flip, a bottom-left pivot and left_anchor.
		int anchorIndex = (int)parameter.anchor;

        if (curNpc == null)
        {
            return;
        }

		UISprite spriteNpc = curNpc.GetComponent<UISprite>();
		UIBasicSprite.Flip[] spriteFlip = new UIBasicSprite.Flip[] { UIBasicSprite.Flip.Nothing, UIBasicSprite.Flip.Horizontally };
		UIWidget.Pivot[] spritePivot = new UIWidget.Pivot[] { UIWidget.Pivot.BottomLeft, UIWidget.Pivot.BottomRight };
		GameObject[] goAnchor = new GameObject[] { left_anchor, right_anchor };
		int spriteWidth = spriteNpc.width;
		int[] relativeAnchor = new int[]{ 0, 1 };
		// The offset is read from the edge the sprite used before this flip, so the same margin
		// carries over to the new side.
		int dframe = spriteNpc.flip == UIBasicSprite.Flip.Nothing ? spriteNpc.leftAnchor.absolute : spriteNpc.rightAnchor.absolute;
 
		spriteNpc.flip = spriteFlip[anchorIndex];
		spriteNpc.pivot = spritePivot[anchorIndex];
		spriteNpc.SetAnchor(goAnchor[anchorIndex]);
		spriteNpc.bottomAnchor.relative = 1;
		spriteNpc.leftAnchor.relative = relativeAnchor[anchorIndex];
		spriteNpc.rightAnchor.relative = relativeAnchor[anchorIndex];

		if (parameter.anchor == NpcAnchor.LEFT)
		{
			// Example: with dframe 40 and width 300, LEFT gives left -40 and right 260; the other
			// side gives right 40 and left -260.
			spriteNpc.leftAnchor.absolute = System.Math.Abs(dframe) * -1;
			spriteNpc.rightAnchor.absolute = spriteNpc.leftAnchor.absolute + spriteWidth;
		}
		else
		{
			spriteNpc.rightAnchor.absolute = System.Math.Abs(dframe);
			spriteNpc.leftAnchor.absolute = spriteNpc.rightAnchor.absolute - spriteWidth;
		}
	}

	void ActiveNpc()
	{
		for(int i = 0; i < npc.Length; i ++)
		{
			NpcView n = npc[i];
			// If several NPCs match, the last one becomes curNpc; if none match, curNpc keeps its
			// previous value.
			if(n.npc == parameter.npc)
			{
				NGUITools.SetActive(npc[i].gameObject, true);
				curNpc = npc[i];
			}
			else
			{
				NGUITools.SetActive(npc[i].gameObject, false);
			}
		}
	}

	public void ClickGameObject(GameObject o)
	{
		if(finishTextEffect)
		{
			if(parameter.disableWhenComplete)
			{
				// The popup hides before onComplete runs, so the callback can show it again with a
				// new line.
				NGUITools.SetActive(gameObject, false);
			}

			SoundManager.Get().StopSfx(UISfx.TEXT_RUNS);

			if(parameter.onComplete != null)
			{
				parameter.onComplete.Execute();
			}
		}
		else
		{
			typewriterEffect.Finish();
		}
	}

    void Skip(GameObject o)
    {
        // Finishing the typewriter after hiding fires onFinished, which stops the text sound.
        NGUITools.SetActive(gameObject, false);
        typewriterEffect.Finish();
        if (parameter.onSkip != null)
        {
            parameter.onSkip.Execute();
        }
    }
}
