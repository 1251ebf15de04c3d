/*
 * On Awake, registers this GameObject with GuildUtils under the containerType set on the
 * component.
 */
namespace rot.main.guild
{
	public class GameObjectContainerCache : UnityEngine.MonoBehaviour 
	{
		public GameObjectContainerType containerType;

		void Awake()
		{
			GuildUtils.SaveGuildHomeTown3dObjectContainer (containerType, gameObject);
		}
	}
}
