/*
 * Asset kinds in the rot namespace: GameObject, Texture and Sound.
 */
#region


#endregion

namespace rot
{
	public enum RotAssetType
	{
        GameObject, Texture, Sound
    }
}
