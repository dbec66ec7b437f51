using UnityEngine;

/// <summary>
/// One tile of the board: its sprite is the animal's type, coloured while checked, at its cell;
/// it shows only while alive, and a click checks it.
/// </summary>
[RequireComponent(typeof(UISprite))]
public class AnimalView : AnimalViewViewBase
{
	public override void IsCheckedChanged(bool value)
	{
		base.IsCheckedChanged(value);
		GetComponent<UISprite>().color = value ? Color.yellow : Color.white;
	}

	public override void PositionChanged(VectorTable value)
	{
		base.PositionChanged(value);
		transform.localPosition = new Vector3(value.x, value.y, 0f);
	}

	public override void TypeChanged(int value)
	{
		base.TypeChanged(value);
		// Animal sprites are named by number.
		GetComponent<UISprite>().spriteName = value.ToString();
	}

	public override void AliveChanged(Alive value)
	{
		base.AliveChanged(value);
		// Nothing is animated, so a dying tile is done at once.
		if (value == Alive.Dying)
		{
			ExecuteDestroy();
		}
		gameObject.SetActive(value == Alive.Alive);
	}

	/// <summary>
	/// NGUI sends this message when the tile is clicked.
	/// </summary>
	void OnClick()
	{
		ExecuteCheck();
	}
}
