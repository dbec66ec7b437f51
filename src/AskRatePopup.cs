using UnityEngine;

/// <summary>
/// Asks the player to rate the game: shown on every 10th popup change, until the player has rated.
/// </summary>
public class AskRatePopup : MonoBehaviour
{
	public string StoreUrl;

	int _ChangeCount;

	public void CheckToShow()
	{
		_ChangeCount++;
		bool isRated = PlayerPrefs.GetInt(PreferenceIds.IS_RATED, 0) == 1;
		gameObject.SetActive(!isRated && _ChangeCount % 10 == 0);
	}

	public void Rate()
	{
		Application.OpenURL(StoreUrl);
		PlayerPrefs.SetInt(PreferenceIds.IS_RATED, 1);
		PlayerPrefs.Save();
		gameObject.SetActive(false);
	}
}
