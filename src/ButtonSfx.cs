// A button's own click sound; on its object, ButtonView leaves out its default sound.
using UnityEngine;

public class ButtonSfx : MonoBehaviour
{
	public UISfx sfx;

	void OnClick()
	{
		SoundManager.Get().PlaySfx(sfx);
	}
}
