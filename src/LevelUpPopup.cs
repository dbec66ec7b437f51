/*
 * Fills the level-up popup labels from a LevelBonus; a null bonus leaves the previous texts in
 * place, and the zero-based level index is shown plus one.
 */
using UnityEngine;

public class LevelUpPopup : LevelUpPopupViewBase
{
	public UILabel LevelCompleted;
	public UILabel LevelBonus;

	public UILabel LeftTimeBonus;

	public UILabel HeartPointBonus;

    public override void LevelBonusChanged(LevelBonus bonus)
    {
		base.LevelBonusChanged(bonus);

	    if (bonus != null)
	    {
			LevelCompleted.text = (bonus.LevelIndex + 1).ToString();
            LevelBonus.text = "+" + bonus.LevelIndexBonus;
			LeftTimeBonus.text = "+" + bonus.LeftTimeBonus;
			HeartPointBonus.text = "+" + bonus.HeartPointBonus;
	    }
    }
}
