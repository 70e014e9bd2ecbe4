using System.Collections.Generic;
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>
	/// The coin lab: the tabs' buttons, ten chip cells, five karma cells and three special cells (no cell
	/// for special 3), each with ten level stars, three recipe checks and its buttons; the need-bucks and
	/// need-recipe dialogs start hidden.
	/// </summary>
	static void BuildSceneCoinLab()
	{
		pUICoinLabReferences lab = Screen<eCoinLabSceneLoaded, pUICoinLabReferences>("UICoinLabReferences");
		Cells(lab, lab.coin_slot_set, "chip", 10);
		Cells(lab, lab.karma_slot_set, "karma", 5);
		Cells(lab, lab.special_slot_set, "special", 3);
		Button<eCoinUpgradesClicked>(lab, "btnChips");
		Button<eKarmaUpgradesClicked>(lab, "btnKarma");
		Button<eSpecialUpgradesClicked>(lab, "btnSpecial");
		lab.backBtn.AddComponent<eLabCloseClick>();
		lab.dlgNeedDollarsRegular = new[] { Hidden(lab, "needBucksBlocker", null) };
		lab.dlgNeedDollarsTweenables = new[] { Hidden(lab, "needBucksDialog", "Not enough Party Bucks") };
		Engine.Placeholder("btnShop", lab.dlgNeedDollarsTweenables[0].transform).AddComponent<eShopRedirect>();
		lab.dlgNeedRecipeRegular = new[] { Hidden(lab, "needRecipeBlocker", null) };
		lab.dlgNeedRecipeTweenables = new[] { Hidden(lab, "needRecipeDialog", "Collect the recipe's prizes first") };
		foreach (GameObject dialog in new[] { lab.dlgNeedDollarsTweenables[0], lab.dlgNeedRecipeTweenables[0] })
			Engine.Placeholder("btnClose", dialog.transform).AddComponent<eDialogClosed>();
	}

	static void Cells(pUICoinLabReferences lab, List<GameObject> set, string name, int count)
	{
		for (int i = 1; i <= count; i++)
		{
			pSlotReferences cell = Engine.Placeholder(name + i, lab.transform).AddComponent<pSlotReferences>();
			for (int star = 1; star <= 10; star++) cell.levelStars.Add(Engine.Placeholder("star" + star, cell.transform));
			for (int check = 1; check <= 3; check++) cell.checks.Add(Engine.Placeholder("check" + check, cell.transform));
			cell.btnResearch.AddComponent<eResearchBtnClicked>();
			cell.btnInstant.AddComponent<eInstantUpgradeClicked>();
			cell.btnSpeedUp.AddComponent<eSpeedUpBtnClicked>();
			foreach (GameObject button in new[] { cell.btnResearch, cell.btnInstant, cell.btnSpeedUp })
				button.AddComponent<pButtonIndex>().index = name == "special" && i == 3 ? 4 : i;
			// A locked cell shows its quest button in place of the upgrade's buttons and labels.
			Nest(cell, "unlockStates", "btnResearch", "btnInstant", "btnSpeedUp", "fillBar", "fillBarCover", "lblInstantCost", "lblSpeedUpCost",
				"lblTime", "maxedOut");
			cell.btnQuest.AddComponent<eCompleteQuestBtnClicked>();
			set.Add(cell.gameObject);
		}
	}

	/// <summary>A dialog part, hidden until the dialog opens; the dialog itself holds its text.</summary>
	static GameObject Hidden(pUICoinLabReferences lab, string name, string text)
	{
		GameObject part = Engine.Placeholder(name, lab.transform);
		if (text != null) part.AddComponent<UILabel>().text = text;
		part.SetActive(false);
		return part;
	}
}
