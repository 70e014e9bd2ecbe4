using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneSlot()
	{
		pSlotMachineReferences slot = Screen<eSlotSceneHelper, pSlotMachineReferences>("SlotMachineReferences");
		slot.reels = new[] { Engine.Placeholder("reel1", slot.transform), Engine.Placeholder("reel2", slot.transform), Engine.Placeholder("reel3", slot.transform) };
		Nest(slot, "diamondDlg", "diamondCounLbl", "diamondlbl");
	}
}
