/*
 * Shows at most one popup at a time: clicks, the Escape key and a switch to the Playing state each
 * send an OpenPopup command. CurrentPopupChanged then activates only the GameObject matching the
 * game's CurrentPopup, with a shadow behind it. Skill buttons open their confirm popup only while
 * heart points are above zero.
 */
using UnityEngine;

public class PopupsManagerView : PopupsManagerViewViewBase
{
    public GameObject ShadowImage;
    public GameObject WelcomePopup;
    public GameObject LevelUpPopup;
    public GameObject GameOverPopup;
    public GameObject PausedPopup;
    public GameObject ConfirmQuitPopup;
    public GameObject HighScorePopup;
    public GameObject HelpPopup;
    public GameObject ConfirmShufflePopup;
    public GameObject ConfirmSuggestPopup;
    public GameObject ConfirmMoreTimePopup;

    public GameObject PickLevelPopup;

	public AskRatePopup AskRatePopup;

	public override void Update()
	{
		base.Update();

	    // This check runs every frame, so each Escape press asks for the quit confirmation, even
	    // when it is already open.
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
			ExecuteOpenPopup(PopupState.ConfirmQuit);
	    }
	}

	public override void GameStateChanged(GameState state)
	{
		base.GameStateChanged(state);

		if (state == GameState.Playing)
		{
			ExecuteOpenPopup(PopupState.None);
		}
	}

	public  void DismissPopup()
	{
		ExecuteOpenPopup(PopupState.None);
	}

	public void OnClickedPickLevels()
	{
		ExecuteOpenPopup(PopupState.PickLevel);
	}

    public void OnClickedPlay()
    {
        // The same button pauses while playing and, in any other state, opens level picking.
        if (PikachuGame.GameState == GameState.Playing)
        {
            ExecutePaused();
        }
        else
        {
            ExecuteOpenPopup(PopupState.PickLevel);
        }
    }

    public void OnClickedQuit()
    {
    	ExecuteOpenPopup(PopupState.ConfirmQuit);
    }

    public void OnClickHighScore()
    {
        ExecuteOpenPopup(PopupState.HighScores);
    }

    public void OnClickedSkillShuffle()
    {
        // With zero or fewer heart points the click does nothing, so no confirm popup appears.
        if (PikachuGame.HeatPoint > 0)
        {
            ExecuteOpenPopup(PopupState.ConfirmShuffle);
        }
    }

    public void OnClickedSkillSuggest()
    {
        if (PikachuGame.HeatPoint > 0)
        {
            ExecuteOpenPopup(PopupState.ConfirmSuggest);
        }
    }

    public void OnClickedSkillMoreTime()
    {
        if (PikachuGame.HeatPoint > 0)
        {
            ExecuteOpenPopup(PopupState.ConfirmMoreTime);
        }
    }

	public override void LevelIndexChanged(int value)
	{
		base.LevelIndexChanged(value);
	}

	public override void CurrentPopupChanged(PopupState state)
	{
		base.CurrentPopupChanged(state);
		UpdateActivePopups();
	}

	private void UpdateActivePopups()
	{
		var currentPopup = PikachuGame.CurrentPopup;
		
		// None hides the shadow, and since no popup matches None, every popup below is hidden too.
		ShadowImage.SetActive(currentPopup != PopupState.None);
		
		WelcomePopup.SetActive(currentPopup == PopupState.Welcome);
		LevelUpPopup.SetActive(currentPopup == PopupState.LevelUp);
		GameOverPopup.SetActive(currentPopup == PopupState.GameOver);

		ConfirmQuitPopup.SetActive(currentPopup == PopupState.ConfirmQuit);
		ConfirmShufflePopup.SetActive(currentPopup == PopupState.ConfirmShuffle);
		ConfirmSuggestPopup.SetActive(currentPopup == PopupState.ConfirmSuggest);
		ConfirmMoreTimePopup.SetActive(currentPopup == PopupState.ConfirmMoreTime);
		PausedPopup.SetActive(currentPopup == PopupState.Paused);
		HighScorePopup.SetActive(currentPopup == PopupState.HighScores);
		PickLevelPopup.SetActive(currentPopup == PopupState.PickLevel);

		// Runs after each popup change, whatever the new state.
		AskRatePopup.CheckToShow();
	}
}
