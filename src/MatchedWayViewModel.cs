/// <summary>
/// Holds a collection of VectorTable positions and a link to the owning table view model, with no
/// commands and no values of its own to serialize. Positions returns the base class's collection
/// object itself, so callers change that shared collection rather than replacing it.
/// </summary>
public class MatchedWayViewModel : MatchedWayViewModelBase {
    private PikachuTableViewModel _ParentPikachuTable;
    public MatchedWayViewModel(MatchedWayControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public MatchedWayViewModel() {
    }
    public virtual ModelCollection<VectorTable> Positions {
        get {
            return _PositionsProperty;
        }
    }
    public virtual PikachuTableViewModel ParentPikachuTable {
        get {
            return _ParentPikachuTable;
        }
        set {
            _ParentPikachuTable = value;
        }
    }
    protected override void WireCommands(Controller controller) {
    }
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        // Positions is registered with its second flag set, unlike the single-value properties in
        // the other view models.
        list.Add(new ViewModelPropertyInfo(_PositionsProperty, false, true, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
    }
}
