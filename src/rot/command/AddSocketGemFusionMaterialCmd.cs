/*
 * Adds the injected gem collect ID to SocketGemTelvoDexager's fusion materials, then dispatches
 * the update signal with the whole material list converted to an array.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.main.telvodexager;
using rot.main.signals;
using UnityEngine;

namespace rot.command
{
    public class AddSocketGemFusionMaterialCmd : strange.extensions.command.impl.Command
    {
        [Inject]
        public int gemCollectID {get;set;}

        [Inject]
        public UpdateSocketGemFusionMaterialSignal updateSignal {get;set;}

        public override void Execute()
        {
            SocketGemTelvoDexager manager = Service.Get<SocketGemTelvoDexager>();
            manager.AddFusionMaterial(gemCollectID);
            updateSignal.Dispatch(manager.GetFusionMaterials().ToArray());
        }
    }
}
