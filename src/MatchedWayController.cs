/// <summary>
/// Initializing a matched way leaves its view model unchanged.
/// </summary>
public class MatchedWayController : MatchedWayControllerBase {
	#region implemented abstract members of MatchedWayControllerBase

	public override void InitializeMatchedWay (MatchedWayViewModel matchedWay)
	{
		
	}

	#endregion
}
