/// <summary>
/// Holds the state of one animal (an active flag, a type number, a position, an alive value and a
/// checked flag) and sends three commands to an AnimalControllerBase. Each plain property reads and
/// writes the Value of a backing field kept in the base class, and the matching ...Property getter
/// returns that backing object itself. WireCommands builds the commands from the controller. Write
/// and Read store four of the values by key after the base class's own data, and FillProperties and
/// FillCommands add the backing objects and commands to the lists passed in, after the base class's
/// entries.
/// </summary>
public class AnimalViewModel : AnimalViewModelBase {
    /// <summary>
    /// Link to the owning table view model. It is a plain field, so FillProperties does not
    /// register it and Write does not store it.
    /// </summary>
    private PikachuTableViewModel _ParentPikachuTable;
    /// <summary>
    /// Passes the controller and the initialize flag straight to the base constructor; WireCommands
    /// casts whatever controller it receives to AnimalControllerBase.
    /// </summary>
    public AnimalViewModel(AnimalControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public AnimalViewModel() {
    }
    public virtual P<bool> ActiveProperty {
        get {
            return _ActiveProperty;
        }
    }
    /// <summary>
    /// Reading or assigning goes through _ActiveProperty.Value, so Active and ActiveProperty always
    /// refer to the same stored value; Type, Position, Alive and IsChecked follow the same pattern.
    /// </summary>
    public virtual bool Active {
        get {
            return _ActiveProperty.Value;
        }
        set {
            _ActiveProperty.Value = value;
        }
    }
    public virtual P<int> TypeProperty {
        get {
            return _TypeProperty;
        }
    }
    public virtual int Type {
        get {
            return _TypeProperty.Value;
        }
        set {
            _TypeProperty.Value = value;
        }
    }
    public virtual P<VectorTable> PositionProperty {
        get {
            return _PositionProperty;
        }
    }
    public virtual VectorTable Position {
        get {
            return _PositionProperty.Value;
        }
        set {
            _PositionProperty.Value = value;
        }
    }
    public virtual P<Alive> AliveProperty {
        get {
            return _AliveProperty;
        }
    }
    /// <summary>
    /// Write stores this value cast to int, and Read casts the stored int back, so saved data
    /// depends on the numeric values behind Alive.
    /// </summary>
    public virtual Alive Alive {
        get {
            return _AliveProperty.Value;
        }
        set {
            _AliveProperty.Value = value;
        }
    }
    public virtual P<bool> IsCheckedProperty {
        get {
            return _IsCheckedProperty;
        }
    }
    public virtual bool IsChecked {
        get {
            return _IsCheckedProperty.Value;
        }
        set {
            _IsCheckedProperty.Value = value;
        }
    }
    public virtual CommandWithSender<AnimalViewModel> Die {
        get {
            return _Die;
        }
        set {
            _Die = value;
        }
    }
    public virtual CommandWithSender<AnimalViewModel> Check {
        get {
            return _Check;
        }
        set {
            _Check = value;
        }
    }
    public virtual CommandWithSender<AnimalViewModel> Destroy {
        get {
            return _Destroy;
        }
        set {
            _Destroy = value;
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
        // The as cast yields null for any other controller type, and creating a delegate from a
        // null instance throws, so the controller must derive from AnimalControllerBase.
        AnimalControllerBase animalController = controller as AnimalControllerBase;
        // Each command pairs this view model, as sender, with a controller method that takes an
        // AnimalViewModel.
        Die = new CommandWithSender<AnimalViewModel>(this, new System.Action<AnimalViewModel>(animalController.Die));
        Check = new CommandWithSender<AnimalViewModel>(this, new System.Action<AnimalViewModel>(animalController.Check));
        Destroy = new CommandWithSender<AnimalViewModel>(this, new System.Action<AnimalViewModel>(animalController.Destroy));
    }
    /// <summary>
    /// Base data is written first, then four values under keys equal to their property names; Read
    /// looks them up by those same keys.
    /// </summary>
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        stream.SerializeBool("Active", Active);
        stream.SerializeInt("Type", Type);
        stream.SerializeInt("Alive", (int)this.Alive);
        stream.SerializeBool("IsChecked", IsChecked);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
        // Assigning through the public setters puts each restored value into the same backing
        // objects that the ...Property getters return.
        Active = stream.DeserializeBool("Active");
        Type = stream.DeserializeInt("Type");
        this.Alive = (Alive)stream.DeserializeInt("Alive");
        IsChecked = stream.DeserializeBool("IsChecked");
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        list.Add(new ViewModelPropertyInfo(_ActiveProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_TypeProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_PositionProperty, false, false, false, false));
        // Alive is the only property in this list registered with its third flag set; the other
        // four pass false for all four flags.
        list.Add(new ViewModelPropertyInfo(_AliveProperty, false, false, true, false));
        list.Add(new ViewModelPropertyInfo(_IsCheckedProperty, false, false, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
        // ParameterType is void because these three commands carry only the sender and no
        // argument.
        list.Add(new ViewModelCommandInfo("Die", Die) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("Check", Check) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("Destroy", Destroy) { ParameterType = typeof(void) });
    }
}
