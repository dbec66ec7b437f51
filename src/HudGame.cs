/*
 * Updates the in-game HUD from game-model change callbacks: each override calls its base, clamps
 * the value and writes it to an NGUI label, sprite or slider. The play icon depends on both the
 * pause flag and the game state, so both callbacks refresh it. Heart changes also tween the three
 * skill buttons in or out, comparing against the heart value kept from the previous call.
 */
using System;
using UnityEngine;

public class HudGame : HudGameViewBase
{
    public AudioController AudioController;

	public UIButton ButtonSound;
	public UISprite SoundSprite;

	public UIButton PlayButton;

	public UISprite PlayIconSprite;
	
	public UILabel ScoreLabel;
	
	public UILabel LevelLabel;

    public UILabel HeartLabel;
	
    public UILabel TimeLeftLabel;
	public UISlider TimeLeftSlider;

    public GameObject SuggestButton;
    public GameObject ShuffleButton;
    public GameObject MoreTimeButton;

    /// <summary>
    /// Int32.MinValue marks that no heart value has been seen yet, so the first call only records a
    /// value and never animates.
    /// </summary>
    int _LastHeart = Int32.MinValue;

	public override void IsPausedChanged(bool isPaused)
	{
		base.IsPausedChanged(isPaused);
		PlayButton.normalSprite = isPaused ? "circle_red" : "circle_blue";
		UpdatePlayIcon();
	}

	private void UpdatePlayIcon()
    {
        // Shows the pause icon only while playing and not paused; being paused, or any other
        // state, shows the play icon.
        PlayIconSprite.spriteName = ((!PikachuGame.IsPaused)
            && (PikachuGame.GameState == GameState.Playing))
        ? "icon_pause" 
        : "icon_play";
	}

	public override void SoundOnChanged(bool soundOn)
	{
        base.SoundOnChanged(soundOn);
		ButtonSound.normalSprite = soundOn ? "circle_blue" : "circle_red";
		SoundSprite.spriteName = soundOn ? "icon_sound_on" : "icon_sound_off";
    	AudioController.Volume = soundOn ? 1f : 0f;
	}
	
    public override void ScoreChanged(int value)
	{
		base.ScoreChanged(value);

		value = Math.Max(value, 0);
		ScoreLabel.text = value.ToString();
	}

    public override void HeatPointChanged(int heart)
    {
        base.HeatPointChanged(heart);
        heart = Math.Max(heart, 0);
        HeartLabel.text = heart.ToString();
        // Heart is clamped before the comparison, so going from 3 to 0 or to -2 both count as
        // reaching zero and shrink the buttons to zero scale over one second; going from 0 back to
        // 1 grows them to full size.
        if (_LastHeart != Int32.MinValue && heart <= 0 && _LastHeart > 0)
        {
            iTween.ScaleTo(SuggestButton, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 1f));
            iTween.ScaleTo(ShuffleButton, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 1f));
            iTween.ScaleTo(MoreTimeButton, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 1f));
        }
        else if (_LastHeart != Int32.MinValue && heart > 0 && _LastHeart <= 0)
        {
            iTween.ScaleTo(SuggestButton, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
            iTween.ScaleTo(ShuffleButton, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
            iTween.ScaleTo(MoreTimeButton, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        _LastHeart = heart;
    }
	
	public override void LeftTimeChanged(int seconds)
	{
		base.LeftTimeChanged(seconds);
				
		seconds = Math.Max(seconds, 0);

	    if (PikachuGame.GameState == GameState.Playing)
	    {
            // For 125 seconds this gives 2 and 5, padded to "02 : 05"; minutes of three digits or
            // more are not padded.
            int minutes = seconds / 60;
            string minutesStr = minutes.ToString();
            string secondsStr = (seconds % 60).ToString();
            if (minutesStr.Length == 1)
            {
                minutesStr = "0" + minutesStr;
            }
            if (secondsStr.Length == 1)
            {
                secondsStr = "0" + secondsStr;
            }

            TimeLeftLabel.text = minutesStr + " : " + secondsStr;
            // The slider fills by the share of TotalTime left, so 30 of 120 seconds gives 0.25.
            TimeLeftSlider.value = (float)seconds / PikachuGame.TotalTime;
	    }
	}
	
	public override void GameStateChanged(GameState value)
	{
		base.GameStateChanged(value);
        UpdatePlayIcon();
	}
	
	public override void LevelIndexChanged(int value)
	{
		base.LevelIndexChanged(value);
		value = Math.Max(value, 0);
		LevelLabel.text = (value + 1).ToString();
	}
}
