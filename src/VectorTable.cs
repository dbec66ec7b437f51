/// <summary>
/// A cell of the table, or the table's size, in whole columns (x) and rows (y).
/// </summary>
public struct VectorTable
{
	public int x;
	public int y;

	public VectorTable(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	public override string ToString()
	{
		return "(" + x + ", " + y + ")";
	}
}
