using System;
using System.Collections.Specialized;
using UnityEngine;

/// <summary>
/// Draws the table's matched way: a "way" sprite at each cell the way crosses, drawn again
/// whenever its positions change.
/// </summary>
public class ConnectorView : ConnectorViewViewBase
{
	private MatchedWayViewModel _Way;

	public override void MatchedWayChanged(MatchedWayViewModel value)
	{
		base.MatchedWayChanged(value);
		if (_Way != null)
		{
			_Way.Positions.CollectionChanged -= PositionsChanged;
		}
		_Way = value;
		if (_Way != null)
		{
			_Way.Positions.CollectionChanged += PositionsChanged;
		}
		Draw();
	}

	void PositionsChanged(NotifyCollectionChangedEventArgs args)
	{
		Draw();
	}

	void Draw()
	{
		for (int i = transform.childCount - 1; i >= 0; --i)
		{
			Destroy(transform.GetChild(i).gameObject);
		}
		if (_Way == null || _Way.Positions.Count == 0)
		{
			return;
		}

		// From corner to corner, one cell at a time.
		var positions = _Way.Positions;
		var cell = positions[0];
		AddWayCell(cell);
		for (int i = 1; i < positions.Count; ++i)
		{
			while (cell.x != positions[i].x || cell.y != positions[i].y)
			{
				cell = new VectorTable(cell.x + Math.Sign(positions[i].x - cell.x), cell.y + Math.Sign(positions[i].y - cell.y));
				AddWayCell(cell);
			}
		}
	}

	void AddWayCell(VectorTable cell)
	{
		var way = new GameObject("way");
		way.transform.parent = transform;
		way.transform.localPosition = new Vector3(cell.x, cell.y, 0f);
		way.AddComponent<UISprite>().spriteName = "way";
	}
}
