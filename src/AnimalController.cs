/// <summary>
/// Sets a fresh animal active, alive and unchecked. Die moves only a living animal to dying, so
/// dying or dead animals stay put. Destroy always marks it dead. Check flips the checked flag only
/// while the animal is active.
/// </summary>
public class AnimalController : AnimalControllerBase {
	#region implemented abstract members of AnimalControllerBase

	public override void InitializeAnimal (AnimalViewModel animal)
	{
		animal.Active = true;
		animal.Alive = Alive.Alive;
		animal.IsChecked = false;
	}

	public override void Die (AnimalViewModel animal)
	{
		base.Die (animal);

		if (animal.Alive == Alive.Alive) {
			animal.Alive = Alive.Dying;

		}
	}

	public override void Destroy (AnimalViewModel animal)
	{
		base.Destroy (animal);
		animal.Alive = Alive.Dead;
	}

	public override void Check (AnimalViewModel animal)
	{
		base.Check (animal);

		if (animal.Active) {
			animal.IsChecked = !animal.IsChecked;
		}

	}

	#endregion
}
