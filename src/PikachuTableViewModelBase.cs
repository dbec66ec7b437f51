/// <summary>
/// Holds the table's bindable state: its size, the current matched way, visibility and the
/// collection of animal models. It also declares command slots for the table actions, two of which
/// take a bool.
/// </summary>
[DiagramInfo("Pikachu")]
public class PikachuTableViewModelBase : ViewModel
{
	#region Properties

	public P<VectorTable> _SizeProperty;
	public P<MatchedWayViewModel> _MatchedWayProperty;
	public P<bool> _IsVisibleProperty;
	public ModelCollection<AnimalViewModel> _AnimalsProperty;

	#endregion

	#region Commands

	protected CommandWithSenderAndArgument<PikachuTableViewModel, Level> _Generate;
	
	protected CommandWithSender<PikachuTableViewModel> _Shuffle;
	
	protected CommandWithSender<PikachuTableViewModel> _Clean;
	
	protected CommandWithSenderAndArgument<PikachuTableViewModel, bool> _ActiveAllItems;
	
	protected CommandWithSender<PikachuTableViewModel> _Suggest;
	
	protected CommandWithSenderAndArgument<PikachuTableViewModel, bool> _SetVisible;
	
	protected CommandWithSenderAndArgument<PikachuTableViewModel, SavedGame> _Restore;

	#endregion

	#region Constructors

	public PikachuTableViewModelBase(PikachuTableControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public PikachuTableViewModelBase()
	{
	}

	#endregion

	#region Methods

	public override void Bind()
	{
		base.Bind();
		_SizeProperty = new P<VectorTable>(this, "Size");
		_MatchedWayProperty = new P<MatchedWayViewModel>(this, "MatchedWay");
		_IsVisibleProperty = new P<bool>(this, "IsVisible");
		_AnimalsProperty = new ModelCollection<AnimalViewModel>(this, "Animals");
		// Attaching the handler right after the collection is created routes each change to
		// Animals into AnimalsCollectionChanged.
		_AnimalsProperty.CollectionChanged += AnimalsCollectionChanged;
	}

    /// <summary>
    /// Empty hook: a subclass overrides it to react to added or removed animals through the
    /// standard NotifyCollectionChangedEventArgs.
    /// </summary>
    protected virtual void AnimalsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

	#endregion
}
