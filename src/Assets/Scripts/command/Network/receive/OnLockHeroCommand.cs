// The server locked the hero: its lock mark changes and the lock buttons hear of it.
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.receive
{
    public class OnLockHeroCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            UserCollectData collect = Service.Get<UserCollectData>();
            collect.GetHeroCollectData(obj.GetInt("heroCollectId")).locked = true;
            collect.NotifyObservers((int)UpdateType.HERO_LOCKED);
        }
    }
}
