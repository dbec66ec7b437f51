/// <summary>
/// One level: the table's size, how many animal types it deals and its time in seconds.
/// </summary>
public class Level
{
	public VectorTable Size;
	public int TypeCount;
	public int TotalTime;

	public Level(VectorTable size, int typeCount, int totalTime)
	{
		Size = size;
		TypeCount = typeCount;
		TotalTime = totalTime;
	}
}
