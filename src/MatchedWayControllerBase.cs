/// <summary>
/// Controller base for MatchedWayViewModel: CreateEmpty builds the concrete model, CreateMatchedWay
/// casts what Create returns, and Initialize casts and forwards to the abstract
/// InitializeMatchedWay. The game model and table controller are injected.
/// </summary>
public abstract class MatchedWayControllerBase : Controller
{
	#region Injections

    [Inject("PikachuGame")]
    public PikachuGameViewModel PikachuGame{ get; set; }
    
    [Inject]
    public PikachuTableController PikachuTableController{ get; set; }

    #endregion

	#region Methods

    public override ViewModel CreateEmpty()
    {
        return new MatchedWayViewModel(this);
    }

	public virtual MatchedWayViewModel CreateMatchedWay()
	{
		return (MatchedWayViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		InitializeMatchedWay((MatchedWayViewModel)viewModel);
	}

	public abstract void InitializeMatchedWay(MatchedWayViewModel matchedWay);

	#endregion
}
