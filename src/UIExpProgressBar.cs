/*
 * Progress bar that changes how its sprite foreground looks as the value drops. Values at or below
 * 0.08 hide the foreground. Values at or below valueChangeSprite switch it to specialSprite at
 * specialPosition with a horizontal fill; higher values use normalSprite, sliced, at
 * normalPosition. With valueChangeSprite 0.2: 0.05 is hidden and special, 0.15 is shown and
 * special, 0.5 is normal. None of this runs unless the foreground is a UISprite and
 * valueChangeSprite is non-zero.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Exp Progressbar")]
public class UIExpProgressBar:UIProgressBar
{
	public string normalSprite;
	public string specialSprite;
	public Vector3 normalPosition;
	public Vector3 specialPosition;
	public float valueChangeSprite;

	protected override void OnChangeValue (float value)
	{
        base.OnChangeValue(value);
        if (foregroundWidget is UISprite && valueChangeSprite != 0)
        {
            UISprite fg = foregroundWidget as UISprite;
            if (fg == null) return;
			if(value <= 0.08f)
            {
                if (NGUITools.GetActive(foregroundWidget))
                {
                    NGUITools.SetActive(foregroundWidget.gameObject, false);
                }
            }
            else
            {
                if (!NGUITools.GetActive(foregroundWidget))
                {
                    NGUITools.SetActive(foregroundWidget.gameObject, true);
                }
            }
			
            if (value <= valueChangeSprite)
            {
                fg.spriteName = specialSprite;
				fg.transform.localPosition = specialPosition;
                fg.type = UIBasicSprite.Type.Filled;               fg.fillDirection = UIBasicSprite.FillDirection.Horizontal;
			}
			else
			{
                fg.spriteName = normalSprite;
                fg.transform.localPosition = normalPosition;
                fg.type = UIBasicSprite.Type.Sliced;
			}
		}
	}
}
