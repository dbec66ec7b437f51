/// <summary>
/// Holds the bindable state of one game: the level index, game state, time left and total time, the
/// table model, score, heart points, current popup, level bonus, sound and pause flags, and the
/// best and final results. It also declares command slots for the game actions, each with the model
/// as sender; NewGameFrom also takes an int argument and OpenPopup a PopupState argument.
/// </summary>
[DiagramInfo("Pikachu")]
public class PikachuGameViewModelBase : ViewModel
{
	#region Properties

	public P<int> _LevelIndexProperty;
	public P<GameState> _GameStateProperty;
	public P<int> _LeftTimeProperty;
	public P<int> _TotalTimeProperty;
	public P<PikachuTableViewModel> _TableProperty;
	public P<int> _ScoreProperty;
	public P<int> _HeatPointProperty;
	public P<PopupState> _CurrentPopupProperty;
	public P<LevelBonus> _LevelBonusProperty;
	public P<bool> _SoundOnProperty;
	public P<bool> _IsPausedProperty;

	public P<int> _BestScoreProperty;
	public P<int> _BestLevelIndexProperty;

    public P<int> _FinalScoreProperty;
    public P<int> _FinalLevelProperty;

	#endregion

	#region Commands

	protected CommandWithSender<PikachuGameViewModel> _NewGame;
	
	protected CommandWithSenderAndArgument<PikachuGameViewModel, int> _NewGameFrom;

	protected CommandWithSender<PikachuGameViewModel> _Quit;
	
	protected CommandWithSenderAndArgument<PikachuGameViewModel, PopupState> _OpenPopup;
	
	protected CommandWithSender<PikachuGameViewModel> _PassedLevel;
	
	protected CommandWithSender<PikachuGameViewModel> _NextLevel;
	
	protected CommandWithSender<PikachuGameViewModel> _GameOver;
	
	protected CommandWithSender<PikachuGameViewModel> _UseSuggest;
	
	protected CommandWithSender<PikachuGameViewModel> _UseShuffle;
	
	protected CommandWithSender<PikachuGameViewModel> _UseMoreTime;

	protected CommandWithSender<PikachuGameViewModel> _ToggleSound;
	
	protected CommandWithSender<PikachuGameViewModel> _Paused;
	
	protected CommandWithSender<PikachuGameViewModel> _Resume;

	#endregion

	#region Constructors

	public PikachuGameViewModelBase(PikachuGameControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public PikachuGameViewModelBase()
	{
	}

	#endregion

	#region Methods

	/// <summary>
	/// All property fields are assigned only here, so they are null until Bind has run; each string
	/// is the name the property is created with.
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		_LevelIndexProperty = new P<int>(this, "LevelIndex");
		_GameStateProperty = new P<GameState>(this, "GameState");
		_LeftTimeProperty = new P<int>(this, "LeftTime");
		_TotalTimeProperty = new P<int>(this, "TotalTime");
		// The table is held as a single property, so the game model refers to one
		// PikachuTableViewModel at a time.
		_TableProperty = new P<PikachuTableViewModel>(this, "Table");
		_ScoreProperty = new P<int>(this, "Score");
		_HeatPointProperty = new P<int>(this, "HeatPoint");
		_CurrentPopupProperty = new P<PopupState>(this, "CurrentPopup");
		_LevelBonusProperty = new P<LevelBonus>(this, "LevelBonus");
		_SoundOnProperty = new P<bool>(this, "SoundOn");
		_IsPausedProperty = new P<bool>(this, "IsPaused");

		_BestScoreProperty = new P<int>(this, "BestScore");
		_BestLevelIndexProperty = new P<int>(this, "BestLevelIndex");

        _FinalScoreProperty = new P<int>(this, "FinalScore");
        _FinalLevelProperty = new P<int>(this, "FinalLevel");
	}

	#endregion
}
