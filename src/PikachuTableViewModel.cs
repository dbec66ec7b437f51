/// <summary>
/// View model for the board: its size, tiles, matched way and visibility, with commands that
/// forward to the controller.
/// </summary>
public class PikachuTableViewModel : PikachuTableViewModelBase {
    /// <summary>
    /// Passes the controller and the initialize flag straight to the base constructor.
    /// </summary>
    public PikachuTableViewModel(PikachuTableControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PikachuTableViewModel() {
    }
    /// <summary>
    /// Board size in columns (x) and rows (y). Get and set go straight to the backing property's
    /// Value, so this class caches nothing.
    /// </summary>
    public virtual VectorTable Size {
        get {
            return _SizeProperty.Value;
        }
        set {
            _SizeProperty.Value = value;
        }
    }
    /// <summary>
    /// Setting it replaces the held matched-way view model as a whole.
    /// </summary>
    public virtual MatchedWayViewModel MatchedWay {
        get {
            return _MatchedWayProperty.Value;
        }
        set {
            _MatchedWayProperty.Value = value;
        }
    }
    /// <summary>
    /// The SetVisible command does not write this flag. It hands its bool to the controller's
    /// SetVisible.
    /// </summary>
    public virtual bool IsVisible {
        get {
            return _IsVisibleProperty.Value;
        }
        set {
            _IsVisibleProperty.Value = value;
        }
    }
    /// <summary>
    /// This property has no setter, so the collection object itself stays the same and callers
    /// change only its contents.
    /// </summary>
    public virtual ModelCollection<AnimalViewModel> Animals {
        get {
            return _AnimalsProperty;
        }
    }
    /// <summary>
    /// The setter is what WireCommands uses to put in a command bound to the controller being
    /// wired.
    /// </summary>
    public virtual CommandWithSenderAndArgument<PikachuTableViewModel, Level> Generate {
        get {
            return _Generate;
        }
        set {
            _Generate = value;
        }
    }
    public virtual CommandWithSender<PikachuTableViewModel> Shuffle {
        get {
            return _Shuffle;
        }
        set {
            _Shuffle = value;
        }
    }
    public virtual CommandWithSender<PikachuTableViewModel> Clean {
        get {
            return _Clean;
        }
        set {
            _Clean = value;
        }
    }
    public virtual CommandWithSenderAndArgument<PikachuTableViewModel, bool> ActiveAllItems {
        get {
            return _ActiveAllItems;
        }
        set {
            _ActiveAllItems = value;
        }
    }
    public virtual CommandWithSender<PikachuTableViewModel> Suggest {
        get {
            return _Suggest;
        }
        set {
            _Suggest = value;
        }
    }
    public virtual CommandWithSenderAndArgument<PikachuTableViewModel, bool> SetVisible {
        get {
            return _SetVisible;
        }
        set {
            _SetVisible = value;
        }
    }
    public virtual CommandWithSenderAndArgument<PikachuTableViewModel, SavedGame> Restore {
        get {
            return _Restore;
        }
        set {
            _Restore = value;
        }
    }
    /// <summary>
    /// The controller must be a PikachuTableControllerBase. With any other type the cast yields null,
    /// and binding the delegates fails here.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        PikachuTableControllerBase tableController = controller as PikachuTableControllerBase;
        // Each command keeps this model as its sender, so Execute passes it first. For example,
        // Generate.Execute(level) ends in tableController.Generate(this, level), and
        // Shuffle.Execute() ends in tableController.Shuffle(this).
        Generate = new CommandWithSenderAndArgument<PikachuTableViewModel, Level>(this, new System.Action<PikachuTableViewModel, Level>(tableController.Generate));
        Shuffle = new CommandWithSender<PikachuTableViewModel>(this, new System.Action<PikachuTableViewModel>(tableController.Shuffle));
        Clean = new CommandWithSender<PikachuTableViewModel>(this, new System.Action<PikachuTableViewModel>(tableController.Clean));
        ActiveAllItems = new CommandWithSenderAndArgument<PikachuTableViewModel, bool>(this, new System.Action<PikachuTableViewModel, bool>(tableController.ActiveAllItems));
        Suggest = new CommandWithSender<PikachuTableViewModel>(this, new System.Action<PikachuTableViewModel>(tableController.Suggest));
        SetVisible = new CommandWithSenderAndArgument<PikachuTableViewModel, bool>(this, new System.Action<PikachuTableViewModel, bool>(tableController.SetVisible));
        // Restore carries a SavedGame, the snapshot of level, score, time and tiles, and leaves
        // rebuilding the board to the controller.
        Restore = new CommandWithSenderAndArgument<PikachuTableViewModel, SavedGame>(this, new System.Action<PikachuTableViewModel, SavedGame>(tableController.Restore));
    }
    /// <summary>
    /// Each added tile gets this table as its parent; a removed one loses it.
    /// </summary>
    protected override void AnimalsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // The base handling runs before the parent links below are changed.
        base.AnimalsCollectionChanged(args);
        // A removal carries no new items, so this check lets it go straight to the old ones.
        if (args.NewItems != null) {
            foreach (AnimalViewModel animal in args.NewItems) {
                animal.ParentPikachuTable = this;
            }
        }
        // A replace carries both lists, so new tiles gain this parent and replaced ones lose it in
        // the same call. A tile in both lists ends with null, because the old list is handled
        // last.
        if (args.OldItems != null) {
            foreach (AnimalViewModel animal in args.OldItems) {
                animal.ParentPikachuTable = null;
            }
        }
    }
}
