/*
 * Swaps the roof image to match the selected tower and sizes it. The image first takes its native
 * size, then gets a fixed width, and its height follows the texture's aspect ratio.
 */
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class ToDRoofView : View
    {
        public UITexture texture_roof;

        public void SetRoofTexture(int towerID)
        {
            UnityEngine.Texture texture = Service.Get<RotTextureTools>().GetTodRoofTexture(towerID);

            texture_roof.mainTexture = texture;

            texture_roof.MakePixelPerfect();
            texture_roof.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
            // Tower 2's roof is 310 wide; every other tower's roof is 256.
            if (towerID == 2){
                texture_roof.width = 310;
            }
            else{
                texture_roof.width = 256;
            }
        }
    }
}
