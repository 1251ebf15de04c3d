/*
 * Sets the icon to the element sprite name for a hero's data and resizes it to the sprite's native
 * pixel size.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


namespace rot.main.view
{
    public class ElementIconView : MonoBehaviour
    {
        public UISprite icon;

        public void ShowElement(HeroData data)
        {
            icon.spriteName = Utils.GetSupportSpriteName(data);
            icon.MakePixelPerfect();
        }
    }
}
