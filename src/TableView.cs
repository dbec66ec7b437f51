/*
 * Binds the table view: IsVisible turns the Container on or off, and each animal model gets a view
 * instantiated from "Animal"; adding and removing only defer to the base.
 */
using UnityEngine;

public class TableView : TableViewViewBase
{
	public GameObject Container;

	public override void IsVisibleChanged(bool value)
	{
		base.IsVisibleChanged(value);
		Container.SetActive(value);
	}

    public override ViewBase CreateAnimalsView(AnimalViewModel item)
    {
        return InstantiateView("Animal", item);
    }

    public override void AnimalsAdded(ViewBase item)
    {
        base.AnimalsAdded(item);
    }

    public override void AnimalsRemoved(ViewBase item)
    {
        base.AnimalsRemoved(item);
    }
}
