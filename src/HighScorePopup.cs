using UnityEngine;

/// <summary>
/// Popup showing the best score and the best level reached.
/// </summary>
public class HighScorePopup : HighScorePopupViewBase
{
	public UILabel BestScoreLabel;
	public UILabel BestLevelLabel;

	public override void BestScoreChanged(int value)
	{
		base.BestScoreChanged(value);
		BestScoreLabel.text = value.ToString();
	}

	public override void BestLevelIndexChanged(int value)
	{
		base.BestLevelIndexChanged(value);
		// Zero-based level index shown one-based, as the HUD does.
		BestLevelLabel.text = (value + 1).ToString();
	}
}
