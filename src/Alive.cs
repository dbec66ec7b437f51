/// <summary>
/// Life of a tile. Saved as its integer value, so the order must stay.
/// </summary>
public enum Alive
{
	Alive,
	Dying,
	Dead
}
