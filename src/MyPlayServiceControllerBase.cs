/// <summary>
/// Controller base for MyPlayServiceViewModel, with only the game model injected:
/// Initialize(ViewModel) casts and forwards to the abstract InitializeMyPlayService. The service
/// actions are empty virtual hooks.
/// </summary>
public abstract class MyPlayServiceControllerBase : Controller
{
	#region Injections

    [Inject("PikachuGame")]
    public PikachuGameViewModel PikachuGame{ get; set; }

    #endregion

	#region Methods

    public override ViewModel CreateEmpty()
    {
        return new MyPlayServiceViewModel(this);
    }

	public virtual MyPlayServiceViewModel CreateMyPlayService()
	{
		return (MyPlayServiceViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		InitializeMyPlayService((MyPlayServiceViewModel)viewModel);
	}

	public abstract void InitializeMyPlayService(MyPlayServiceViewModel myPlayService);

	public virtual void SignIn(MyPlayServiceViewModel myPlayService)
	{
	}
	
	public virtual void SignOut(MyPlayServiceViewModel myPlayService)
	{
	}
	
	public virtual void ReportScore(MyPlayServiceViewModel myPlayService, int arg)
	{
	}
	
	public virtual void ReportLevel(MyPlayServiceViewModel myPlayService, int arg)
	{
	}
	
	public virtual void OpenLeaderBoard(MyPlayServiceViewModel myPlayService)
	{
	}
	
	/// <summary>
	/// A call with an argument statically typed MyPlayServiceViewModel resolves to this empty
	/// overload rather than to Initialize(ViewModel), so it does not reach InitializeMyPlayService.
	/// </summary>
	public virtual void Initialize(MyPlayServiceViewModel myPlayService)
	{
	}

	#endregion
}
