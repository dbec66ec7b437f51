/// <summary>
/// View model for the game: level, time, score, hearts, popup, sound and best values, with commands
/// that forward to the controller.
/// </summary>
public class PikachuGameViewModel : PikachuGameViewModelBase {
    /// <summary>
    /// Hands the controller and the initialize flag to the base constructor; WireCommands below
    /// binds the commands to a PikachuGameControllerBase.
    /// </summary>
    public PikachuGameViewModel(PikachuGameControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PikachuGameViewModel() {
    }
    /// <summary>
    /// Only LevelIndex, LeftTime, Score and HeatPoint expose their property objects, so only these
    /// four can be subscribed to through this class.
    /// </summary>
    public virtual P<int> LevelIndexProperty {
        get {
            return _LevelIndexProperty;
        }
    }
    /// <summary>
    /// Every value accessor here reads and writes the Value of a property object held by the base,
    /// so a set through the accessor and a set through the property object are the same change.
    /// </summary>
    public virtual int LevelIndex {
        get {
            return _LevelIndexProperty.Value;
        }
        set {
            _LevelIndexProperty.Value = value;
        }
    }
    /// <summary>
    /// GameState has only the values Menu and Playing.
    /// </summary>
    public virtual GameState GameState {
        get {
            return _GameStateProperty.Value;
        }
        set {
            _GameStateProperty.Value = value;
        }
    }
    public virtual P<int> LeftTimeProperty {
        get {
            return _LeftTimeProperty;
        }
    }
    /// <summary>
    /// LeftTime and TotalTime are whole numbers of seconds. Configs gives level index i a total of
    /// 600 - 10 * i seconds, from 600 at index 0 down to 120 at index 48.
    /// </summary>
    public virtual int LeftTime {
        get {
            return _LeftTimeProperty.Value;
        }
        set {
            _LeftTimeProperty.Value = value;
        }
    }
    public virtual int TotalTime {
        get {
            return _TotalTimeProperty.Value;
        }
        set {
            _TotalTimeProperty.Value = value;
        }
    }
    /// <summary>
    /// PikachuTableController adds to Score and runs PassedLevel through its PikachuGame member.
    /// </summary>
    public virtual PikachuTableViewModel Table {
        get {
            return _TableProperty.Value;
        }
        set {
            _TableProperty.Value = value;
        }
    }
    public virtual P<int> ScoreProperty {
        get {
            return _ScoreProperty;
        }
    }
    /// <summary>
    /// PikachuTableController adds 10 for each cleared pair, so clearing a whole 16 x 9 table of 72
    /// pairs adds 720.
    /// </summary>
    public virtual int Score {
        get {
            return _ScoreProperty.Value;
        }
        set {
            _ScoreProperty.Value = value;
        }
    }
    public virtual P<int> HeatPointProperty {
        get {
            return _HeatPointProperty;
        }
    }
    public virtual int HeatPoint {
        get {
            return _HeatPointProperty.Value;
        }
        set {
            _HeatPointProperty.Value = value;
        }
    }
    /// <summary>
    /// OpenPopup takes the PopupState to show, the same enum this property holds.
    /// </summary>
    public virtual PopupState CurrentPopup {
        get {
            return _CurrentPopupProperty.Value;
        }
        set {
            _CurrentPopupProperty.Value = value;
        }
    }
    /// <summary>
    /// The LevelBonus object is held by reference, so changing its fields in place does not set
    /// this property again. Its constructor fills only HeartPointBonus and LevelIndex, so
    /// LevelIndexBonus and LeftTimeBonus read 0 unless set.
    /// </summary>
    public virtual LevelBonus LevelBonus {
        get {
            return _LevelBonusProperty.Value;
        }
        set {
            _LevelBonusProperty.Value = value;
        }
    }
    public virtual bool SoundOn {
        get {
            return _SoundOnProperty.Value;
        }
        set {
            _SoundOnProperty.Value = value;
        }
    }
    /// <summary>
    /// IsPaused sits beside the Paused and Resume commands, which the controller handles.
    /// </summary>
    public virtual bool IsPaused {
        get {
            return _IsPausedProperty.Value;
        }
        set {
            _IsPausedProperty.Value = value;
        }
    }
    public virtual int BestScore {
        get {
            return _BestScoreProperty.Value;
        }
        set {
            _BestScoreProperty.Value = value;
        }
    }
    /// <summary>
    /// HighScorePopup shows BestLevelIndex plus one, while GameOverView shows FinalLevel as it is.
    /// An index of 0 therefore shows as 1 on the high-score popup.
    /// </summary>
    public virtual int BestLevelIndex {
        get {
            return _BestLevelIndexProperty.Value;
        }
        set {
            _BestLevelIndexProperty.Value = value;
        }
    }
    public virtual int FinalScore {
        get {
            return _FinalScoreProperty.Value;
        }
        set {
            _FinalScoreProperty.Value = value;
        }
    }
    public virtual int FinalLevel {
        get {
            return _FinalLevelProperty.Value;
        }
        set {
            _FinalLevelProperty.Value = value;
        }
    }
    /// <summary>
    /// Each command holds this model as its sender and calls the matching controller method with
    /// it. The setters let WireCommands replace them.
    /// </summary>
    public virtual CommandWithSender<PikachuGameViewModel> NewGame {
        get {
            return _NewGame;
        }
        set {
            _NewGame = value;
        }
    }
    /// <summary>
    /// NewGameFrom also carries an int to the controller's NewGameFrom. It and OpenPopup are the
    /// only commands with an argument.
    /// </summary>
    public virtual CommandWithSenderAndArgument<PikachuGameViewModel, int> NewGameFrom {
        get {
            return _NewGameFrom;
        }
        set {
            _NewGameFrom = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> Quit {
        get {
            return _Quit;
        }
        set {
            _Quit = value;
        }
    }
    public virtual CommandWithSenderAndArgument<PikachuGameViewModel, PopupState> OpenPopup {
        get {
            return _OpenPopup;
        }
        set {
            _OpenPopup = value;
        }
    }
    /// <summary>
    /// PikachuTableController runs this through ExecuteCommand once no tile on the table is alive
    /// after a match.
    /// </summary>
    public virtual CommandWithSender<PikachuGameViewModel> PassedLevel {
        get {
            return _PassedLevel;
        }
        set {
            _PassedLevel = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> NextLevel {
        get {
            return _NextLevel;
        }
        set {
            _NextLevel = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> GameOver {
        get {
            return _GameOver;
        }
        set {
            _GameOver = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> UseSuggest {
        get {
            return _UseSuggest;
        }
        set {
            _UseSuggest = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> UseShuffle {
        get {
            return _UseShuffle;
        }
        set {
            _UseShuffle = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> UseMoreTime {
        get {
            return _UseMoreTime;
        }
        set {
            _UseMoreTime = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> ToggleSound {
        get {
            return _ToggleSound;
        }
        set {
            _ToggleSound = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> Paused {
        get {
            return _Paused;
        }
        set {
            _Paused = value;
        }
    }
    public virtual CommandWithSender<PikachuGameViewModel> Resume {
        get {
            return _Resume;
        }
        set {
            _Resume = value;
        }
    }
    /// <summary>
    /// The controller must be a PikachuGameControllerBase. With any other type the cast yields null,
    /// and binding the delegates fails here.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        PikachuGameControllerBase gameController = controller as PikachuGameControllerBase;
        // Each delegate captures the controller instance passed in, so every command calls into
        // that controller.
        NewGame = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.NewGame));
        NewGameFrom = new CommandWithSenderAndArgument<PikachuGameViewModel, int>(this, new System.Action<PikachuGameViewModel, int>(gameController.NewGameFrom));
        Quit = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.Quit));
        OpenPopup = new CommandWithSenderAndArgument<PikachuGameViewModel, PopupState>(this, new System.Action<PikachuGameViewModel, PopupState>(gameController.OpenPopup));
        PassedLevel = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.PassedLevel));
        NextLevel = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.NextLevel));
        GameOver = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.GameOver));
        UseSuggest = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.UseSuggest));
        UseShuffle = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.UseShuffle));
        UseMoreTime = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.UseMoreTime));
        ToggleSound = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.ToggleSound));
        Paused = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.Paused));
        Resume = new CommandWithSender<PikachuGameViewModel>(this, new System.Action<PikachuGameViewModel>(gameController.Resume));
    }
}
