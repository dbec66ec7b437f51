/*
 * Level-selection screen: each time it is enabled it reads the best level index from PlayerPrefs
 * and locks or unlocks every button in LevelButtons, whose array position is the level's
 * zero-based index. Unlocked buttons show their number and a white monster sprite; locked ones
 * show a lock, a black sprite and no number. The StartFromLevel methods are button targets that
 * pass their level minus one to the game model's NewGameFrom command.
 */
using System;
using UnityEngine;

public class PickLevelView : PickLevelViewViewBase
{
	/// <summary>
	/// Buttons are expected in level order; each needs UISprite and UIButton components and
	/// children named Animal, LevelLabel and Lock.
	/// </summary>
	public GameObject[] LevelButtons;

	/// <summary>
	/// Unity calls OnEnable on every enable, so reopening the screen picks up a best level saved
	/// since it was last shown.
	/// </summary>
	private void OnEnable()
	{
		// With no saved value, the default of 0 leaves only the first button unlocked.
		int bestLevelIndex = PlayerPrefs.GetInt(PreferenceIds.BEST_LEVEL_INDEX, 0);
		UpdateStateButtons(bestLevelIndex);
	}

	/// <summary>
	/// unlockedLevelIndex is inclusive: with 2, buttons 0, 1 and 2 are usable and all later ones
	/// are locked.
	/// </summary>
	private void UpdateStateButtons(int unlockedLevelIndex)
	{
		// Sprite number for the first seven buttons; the loop adds one for every further seven.
		int topmostMonsterIndex = 35;

		for (int i = 0; i < LevelButtons.Length; ++i)
		{
			// 1. setup buttons' sprites
			var levelButton = LevelButtons[i];
			var buttonSprite = levelButton.GetComponent<UISprite>();
			var button = levelButton.GetComponent<UIButton>();

			// 2. setup monsters sprites
			var monsterSprite = levelButton.transform.Find("Animal").GetComponent<UISprite>();
			// i = 0 to 6 gives "35", i = 7 gives "36", and i = 48 gives (int)41.86, so "41".
			monsterSprite.spriteName = ((int)(topmostMonsterIndex + i / 7f)).ToString();

			// 3. setup labels
			var levelLabel = levelButton.transform.Find("LevelLabel").GetComponent<UILabel>();

			var lockSprite = levelButton.transform.Find("Lock").gameObject;
			if (i <= unlockedLevelIndex)
			{
				buttonSprite.spriteName = "circle_blue";
				monsterSprite.color = Color.white;
				// The label is one-based, so button 0 reads "1".
				levelLabel.text = (i + 1).ToString();
				lockSprite.SetActive(false);
				button.isEnabled = true;
			}
			else
			{
				buttonSprite.spriteName = "circle_gray_large";
				monsterSprite.color = Color.black;
				// Locked buttons hide their number by clearing the label.
				levelLabel.text = String.Empty;
				lockSprite.SetActive(true);
				button.isEnabled = false;
			}
		}
	}

	/// <summary>
	/// Zero-based: level 1 sends 0 to NewGameFrom, and each later method adds one, up to
	/// StartFromLevel49 sending 48.
	/// </summary>
	public void StartFromLevel1()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 0);
	}

	public void StartFromLevel2()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 1);
	}

	public void StartFromLevel3()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 2);
	}

	public void StartFromLevel4()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 3);
	}

	public void StartFromLevel5()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 4);
	}

	public void StartFromLevel6()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 5);
	}

	public void StartFromLevel7()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 6);
	}

	public void StartFromLevel8()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 7);
	}

	public void StartFromLevel9()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 8);
	}

	public void StartFromLevel10()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 9);
	}

	public void StartFromLevel11()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 10);
	}

	public void StartFromLevel12()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 11);
	}

	public void StartFromLevel13()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 12);
	}

	public void StartFromLevel14()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 13);
	}

	public void StartFromLevel15()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 14);
	}

	public void StartFromLevel16()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 15);
	}

	public void StartFromLevel17()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 16);
	}

	public void StartFromLevel18()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 17);
	}

	public void StartFromLevel19()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 18);
	}

	public void StartFromLevel20()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 19);
	}

	public void StartFromLevel21()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 20);
	}

	public void StartFromLevel22()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 21);
	}

	public void StartFromLevel23()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 22);
	}

	public void StartFromLevel24()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 23);
	}

	public void StartFromLevel25()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 24);
	}

	public void StartFromLevel26()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 25);
	}

	public void StartFromLevel27()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 26);
	}

	public void StartFromLevel28()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 27);
	}

	public void StartFromLevel29()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 28);
	}

	public void StartFromLevel30()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 29);
	}

	public void StartFromLevel31()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 30);
	}

	public void StartFromLevel32()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 31);
	}

	public void StartFromLevel33()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 32);
	}

	public void StartFromLevel34()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 33);
	}

	public void StartFromLevel35()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 34);
	}

	public void StartFromLevel36()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 35);
	}

	public void StartFromLevel37()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 36);
	}

	public void StartFromLevel38()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 37);
	}

	public void StartFromLevel39()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 38);
	}

	public void StartFromLevel40()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 39);
	}

	public void StartFromLevel41()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 40);
	}

	public void StartFromLevel42()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 41);
	}

	public void StartFromLevel43()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 42);
	}

	public void StartFromLevel44()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 43);
	}

	public void StartFromLevel45()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 44);
	}

	public void StartFromLevel46()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 45);
	}

	public void StartFromLevel47()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 46);
	}

	public void StartFromLevel48()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 47);
	}

	public void StartFromLevel49()
	{
		ExecuteCommand(PikachuGame.NewGameFrom, 48);
	}
}
