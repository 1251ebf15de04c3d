/*
 * Clicks the info popup's buttons as the player does and checks what each one triggers: the equip
 * and unequip requests, the enhance selection signal, closing, and the switch to the enhance
 * screen. Buttons are found by their type among the popup's children. Each test adds its own piece
 * and undoes everything in finally, because the popup, signals, target hero and selection are
 * shared across the collection.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using Xunit;

// The equipment info popup's buttons, each clicked as the player does.
[Collection("game")]
public class EquipmentInfoButtonTests
{
    readonly GameServer server;

    public EquipmentInfoButtonTests(GameFixture game)
    {
        server = game.server;
    }

    static GameObject Button(EquipmentInfoPopup popup, EquipmentInfoButtonType type)
    {
        // Passing true includes inactive children, so a button the popup has hidden is still
        // found. First throws if the popup has no button of that type.
        return popup.GetComponentsInChildren<EquipmentInfoButtonView>(true).First(b => b.type == type).gameObject;
    }

    [Fact]
    public void EquipUnequipAndEnhanceEachSendTheirRequest()
    {
        SignalManager signals = Service.Get<SignalManager>();
        UserCollectData collect = Service.Get<UserCollectData>();
        EquipmentTelvoDexager equipment = Service.Get<EquipmentTelvoDexager>();
        EquipmentCollectData sword = collect.AddNewEquipment(1);
        // The target hero and selection are saved here and restored in finally.
        int hero = equipment.GetTargetHero();
        EquipmentSelectData selected = equipment.GetSelectedData();
        // Set by the confirm-popup listener. The unequip click only asks for confirmation, and the
        // test then runs the confirm action itself.
        ConfirmPopupParameter confirm = null;
        // -1 marks that no enhance signal has arrived yet.
        int enhanced = -1;
        System.Action<ConfirmPopupParameter> onConfirm = p => confirm = p;
        System.Action<int> onEnhance = id => enhanced = id;
        signals.showConfirmPopupSignal.AddListener(onConfirm);
        signals.selectMainEquipmentEnhanceSignal.AddListener(onEnhance);
        try
        {
            // Hero 1 becomes the target, and the equip request carries it as heroCollectId.
            equipment.SetTargetHero(1);
            equipment.SetEquipmentSelectData(new EquipmentSelectData());
            signals.showEquipmentInfoPopupSignal.Dispatch(sword);
            // The popup comes from the popup cache by type, the same object each show reuses.
            EquipmentInfoPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentInfoPopup)).GetComponent<EquipmentInfoPopup>();
            // For a piece no hero wears, the equip button's label is the upper-cased EQUIP text.
            Assert.Equal(LocalizationText.EQUIP.ToUpper(), Button(popup, EquipmentInfoButtonType.EQUIP).GetComponentInChildren<UILabel>().text);

            UICamera.Click(Button(popup, EquipmentInfoButtonType.EQUIP));
            EngineLoop.RunFrame();
            GameServer.Request equip = server.Requests.Last(r => r.Command == "HERO_EQUIP_ITEM");
            Assert.Equal(1, equip.Params.GetInt("heroCollectId"));
            Assert.Equal(sword.collectID, equip.Params.GetInt("equipmentCollectId"));

            UICamera.Click(Button(popup, EquipmentInfoButtonType.UNEQUIP));
            // Executing the captured confirm action does what the player's confirm press does.
            confirm.onConfirm.Execute();
            EngineLoop.RunFrame();
            Assert.Equal(1, server.Requests.Last(r => r.Command == "HERO_UNEQUIP_ITEM").Params.GetInt("heroCollectId"));

            signals.showEquipmentInfoPopupSignal.Dispatch(sword);
            UICamera.Click(Button(popup, EquipmentInfoButtonType.ENHANCE));
            Assert.Equal(sword.collectID, enhanced);
        }
        finally
        {
            signals.showConfirmPopupSignal.RemoveListener(onConfirm);
            signals.selectMainEquipmentEnhanceSignal.RemoveListener(onEnhance);
            equipment.SetTargetHero(hero);
            equipment.SetEquipmentSelectData(selected);
            collect.equipment.Remove(sword.collectID.ToString());
            // Hides the popup through its own signal so later tests find it closed.
            SessionStateTests.Signal<rot.main.signals.HideEquipmentInfoPopupSignal>().Dispatch();
        }
    }

    [Fact]
    public void CloseClosesThePopupAndEnhanceLeavesOnlyTheEnhanceScreen()
    {
        SignalManager signals = Service.Get<SignalManager>();
        UserCollectData collect = Service.Get<UserCollectData>();
        EquipmentCollectData sword = collect.AddNewEquipment(1);
        try
        {
            signals.showEquipmentInfoPopupSignal.Dispatch(sword);
            GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentInfoPopup));
            UICamera.Click(Button(popup.GetComponent<EquipmentInfoPopup>(), EquipmentInfoButtonType.CLOSE));
            // Close hides the cached popup object rather than destroying it, so the same object is
            // checked again after the next show.
            Assert.False(popup.activeSelf);

            signals.showEquipmentInfoPopupSignal.Dispatch(sword);
            UICamera.Click(Button(popup.GetComponent<EquipmentInfoPopup>(), EquipmentInfoButtonType.ENHANCE));
            // Two frames let the enhance screen open, and by then the info popup is hidden.
            for (int i = 0; i < 2; i++) EngineLoop.RunFrame();
            Assert.False(popup.activeSelf);
            Assert.True(Object.FindObjectOfType<EquipmentEnhanceView>().gameObject.activeInHierarchy);
        }
        finally
        {
            // Puts the inventory back in the equip state after the enhance screen was opened.
            signals.changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.EQUIP);
            collect.equipment.Remove(sword.collectID.ToString());
        }
    }
}
