/*
 * Removes the injected gem collect ID from the fusion materials and dispatches the updated array,
 * in the same way AddSocketGemFusionMaterialCmd adds one.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.main.telvodexager;
using rot.main.signals;
using UnityEngine;

namespace rot.command
{
    public class RemoveSocketGemFusionMaterialCmd : strange.extensions.command.impl.Command
    {
        [Inject]
        public int gemCollectID { get; set; }

        [Inject]
        public UpdateSocketGemFusionMaterialSignal updateSignal { get; set; }

        public override void Execute()
        {
            SocketGemTelvoDexager manager = Service.Get<SocketGemTelvoDexager>();
            // Removal runs only while more than one material is listed, so the last one stays;
            // with one or none there is no change and no signal.
            if(manager.GetFusionMaterials().Count > 1)
            {
                manager.RemoveFusionMaterial(gemCollectID);
                updateSignal.Dispatch(manager.GetFusionMaterials().ToArray());
            }
        }
    }
}
