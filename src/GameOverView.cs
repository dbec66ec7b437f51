using UnityEngine;

/// <summary>
/// Game over popup showing the final score and the final level.
/// </summary>
public class GameOverView : GameOverViewViewBase
{
	public UILabel FinalScoreLabel;
	public UILabel FinalLevelLabel;

	public override void FinalScoreChanged(int value)
	{
		base.FinalScoreChanged(value);
		FinalScoreLabel.text = value.ToString();
	}

	public override void FinalLevelChanged(int value)
	{
		base.FinalLevelChanged(value);
		// FinalLevel is already one-based.
		FinalLevelLabel.text = value.ToString();
	}
}
