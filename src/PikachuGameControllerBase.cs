/// <summary>
/// Controller base for the main game model: CreateEmpty and CreatePikachuGame produce a
/// PikachuGameViewModel, and Initialize casts and forwards to the abstract InitializePikachuGame.
/// Every game action, from starting and quitting to popups, level flow, skills, sound and pause, is
/// an empty virtual hook for a subclass to fill.
/// </summary>
public abstract class PikachuGameControllerBase : Controller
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
        return new PikachuGameViewModel(this);
    }

	public virtual PikachuGameViewModel CreatePikachuGame()
	{
		// The cast throws InvalidCastException if Create returns a model of another type.
		return (PikachuGameViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		InitializePikachuGame((PikachuGameViewModel)viewModel);
	}

	public abstract void InitializePikachuGame(PikachuGameViewModel pikachuGame);

	public virtual void NewGame(PikachuGameViewModel pikachuGame)
	{
	}
	
	/// <summary>
	/// arg is the zero-based level to start from; PickLevelView sends 0 for its first level.
	/// </summary>
	public virtual void NewGameFrom(PikachuGameViewModel pikachuGame, int arg)
	{
	}

	public virtual void Quit(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void OpenPopup(PikachuGameViewModel pikachuGame, PopupState arg)
	{
	}
	
	public virtual void PassedLevel(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void NextLevel(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void GameOver(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void UseSuggest(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void UseShuffle(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void UseMoreTime(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void ToggleSound(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void Paused(PikachuGameViewModel pikachuGame)
	{
	}
	
	public virtual void Resume(PikachuGameViewModel pikachuGame)
	{
	}

	#endregion
}
