/// <summary>
/// Controller base for the table model, injected with the game model and with the game, matched-way
/// and animal controllers. Initialize casts and forwards to the abstract InitializePikachuTable.
/// Generating from a Level, shuffling, cleaning, toggling items, suggesting, setting visibility and
/// restoring from a SavedGame are empty virtual hooks.
/// </summary>
public abstract class PikachuTableControllerBase : Controller
{
	#region Injections

    [Inject("PikachuGame")]
    public PikachuGameViewModel PikachuGame{ get; set; }
    
    [Inject]
    public PikachuGameController PikachuGameController{ get; set; }
    
    [Inject]
    public MatchedWayController MatchedWayController{ get; set; }

    [Inject]
    public AnimalController AnimalController { get; set; }

    #endregion

	#region Methods

    public override ViewModel CreateEmpty()
    {
        return new PikachuTableViewModel(this);
    }

	public virtual PikachuTableViewModel CreatePikachuTable()
	{
		return (PikachuTableViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		InitializePikachuTable((PikachuTableViewModel)viewModel);
	}

	public abstract void InitializePikachuTable(PikachuTableViewModel pikachuTable);

	public virtual void Generate(PikachuTableViewModel pikachuTable, Level arg)
	{
	}
	
	public virtual void Shuffle(PikachuTableViewModel pikachuTable)
	{
	}
	
	public virtual void Clean(PikachuTableViewModel pikachuTable)
	{
	}
	
	/// <summary>
	/// The bool argument is passed through unchanged; the base does nothing with it, so any effect
	/// comes from an override.
	/// </summary>
	public virtual void ActiveAllItems(PikachuTableViewModel pikachuTable, bool arg)
	{
	}
	
	public virtual void Suggest(PikachuTableViewModel pikachuTable)
	{
	}
	
	public virtual void SetVisible(PikachuTableViewModel pikachuTable, bool arg)
	{
	}
	
	public virtual void Restore(PikachuTableViewModel pikachuTable, SavedGame arg)
	{
	}

	#endregion
}
