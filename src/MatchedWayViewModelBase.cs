/// <summary>
/// Holds a matched way as a bindable collection of VectorTable positions, created under the name
/// "Positions" in Bind and null before Bind runs.
/// </summary>
[DiagramInfo("Pikachu")]
public class MatchedWayViewModelBase : ViewModel
{
	#region Properties

	public ModelCollection<VectorTable> _PositionsProperty;

	#endregion

	#region Constructors

	public MatchedWayViewModelBase(MatchedWayControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public MatchedWayViewModelBase()
	{
	}

	#endregion

	#region Methods

	public override void Bind()
	{
		base.Bind();
		_PositionsProperty = new ModelCollection<VectorTable>(this, "Positions");
	}

	#endregion
}
