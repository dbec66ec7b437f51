/// <summary>
/// Controller base for AnimalViewModel: CreateEmpty builds the concrete model, Initialize casts and
/// forwards to the abstract InitializeAnimal, and Die, Check and Destroy are empty hooks for a
/// subclass to override. The game model and table controller are injected.
/// </summary>
public abstract class AnimalControllerBase : Controller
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
        return new AnimalViewModel(this);
    }

	public virtual AnimalViewModel CreateAnimal()
	{
		return (AnimalViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		InitializeAnimal((AnimalViewModel)viewModel);
	}

	public abstract void InitializeAnimal(AnimalViewModel animal);

	public virtual void Die(AnimalViewModel animal)
	{
	}
	
	public virtual void Check(AnimalViewModel animal)
	{
	}
	
	public virtual void Destroy(AnimalViewModel animal)
	{
	}

	#endregion
}
