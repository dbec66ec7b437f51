/// <summary>
/// Holds service-facing state (a state string, a message, a best score and a best level, each with
/// its own sync flag) and sends six commands to a MyPlayServiceControllerBase. Each plain property
/// wraps the Value of a backing field from the base class, and the ...Property getters return that
/// backing object. WireCommands binds the commands to the controller: four carry only this view
/// model, while ReportScore and ReportLevel also carry an int. Write and Read store all six values
/// by key after the base data, and the Fill methods register them in the lists passed in.
/// </summary>
public class MyPlayServiceViewModel : MyPlayServiceViewModelBase {
    public MyPlayServiceViewModel(MyPlayServiceControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public MyPlayServiceViewModel() {
    }
    public virtual P<string> StateProperty {
        get {
            return _StateProperty;
        }
    }
    public virtual string State {
        get {
            return _StateProperty.Value;
        }
        set {
            _StateProperty.Value = value;
        }
    }
    public virtual P<bool> IsSyncScoreProperty {
        get {
            return _IsSyncScoreProperty;
        }
    }
    /// <summary>
    /// IsSyncScore and IsSyncLevel are separate flags, and nothing in this class changes BestScore
    /// or BestLevel when one of them is set.
    /// </summary>
    public virtual bool IsSyncScore {
        get {
            return _IsSyncScoreProperty.Value;
        }
        set {
            _IsSyncScoreProperty.Value = value;
        }
    }
    public virtual P<int> BestScoreProperty {
        get {
            return _BestScoreProperty;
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
    public virtual P<bool> IsSyncLevelProperty {
        get {
            return _IsSyncLevelProperty;
        }
    }
    public virtual bool IsSyncLevel {
        get {
            return _IsSyncLevelProperty.Value;
        }
        set {
            _IsSyncLevelProperty.Value = value;
        }
    }
    public virtual P<int> BestLevelProperty {
        get {
            return _BestLevelProperty;
        }
    }
    public virtual int BestLevel {
        get {
            return _BestLevelProperty.Value;
        }
        set {
            _BestLevelProperty.Value = value;
        }
    }
    public virtual P<string> MessageProperty {
        get {
            return _MessageProperty;
        }
    }
    public virtual string Message {
        get {
            return _MessageProperty.Value;
        }
        set {
            _MessageProperty.Value = value;
        }
    }
    public virtual CommandWithSender<MyPlayServiceViewModel> SignIn {
        get {
            return _SignIn;
        }
        set {
            _SignIn = value;
        }
    }
    public virtual CommandWithSender<MyPlayServiceViewModel> SignOut {
        get {
            return _SignOut;
        }
        set {
            _SignOut = value;
        }
    }
    /// <summary>
    /// Unlike SignIn and SignOut, this command carries an int, which goes to the controller's
    /// ReportScore as the second argument after this view model.
    /// </summary>
    public virtual CommandWithSenderAndArgument<MyPlayServiceViewModel, int> ReportScore {
        get {
            return _ReportScore;
        }
        set {
            _ReportScore = value;
        }
    }
    public virtual CommandWithSenderAndArgument<MyPlayServiceViewModel, int> ReportLevel {
        get {
            return _ReportLevel;
        }
        set {
            _ReportLevel = value;
        }
    }
    public virtual CommandWithSender<MyPlayServiceViewModel> OpenLeaderBoard {
        get {
            return _OpenLeaderBoard;
        }
        set {
            _OpenLeaderBoard = value;
        }
    }
    /// <summary>
    /// Initialize is an ordinary command like the others; nothing in this class runs it, including
    /// the constructor's initialize flag.
    /// </summary>
    public virtual CommandWithSender<MyPlayServiceViewModel> Initialize {
        get {
            return _Initialize;
        }
        set {
            _Initialize = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // The controller must derive from MyPlayServiceControllerBase. Otherwise the as cast gives
        // null, and building the SignIn delegate throws before any command is assigned.
        MyPlayServiceControllerBase serviceController = controller as MyPlayServiceControllerBase;
        SignIn = new CommandWithSender<MyPlayServiceViewModel>(this, new System.Action<MyPlayServiceViewModel>(serviceController.SignIn));
        SignOut = new CommandWithSender<MyPlayServiceViewModel>(this, new System.Action<MyPlayServiceViewModel>(serviceController.SignOut));
        // The two-argument Action fits controller methods that take the view model and an int; the
        // int supplied when the command runs becomes the second argument.
        ReportScore = new CommandWithSenderAndArgument<MyPlayServiceViewModel, int>(this, new System.Action<MyPlayServiceViewModel, int>(serviceController.ReportScore));
        ReportLevel = new CommandWithSenderAndArgument<MyPlayServiceViewModel, int>(this, new System.Action<MyPlayServiceViewModel, int>(serviceController.ReportLevel));
        OpenLeaderBoard = new CommandWithSender<MyPlayServiceViewModel>(this, new System.Action<MyPlayServiceViewModel>(serviceController.OpenLeaderBoard));
        Initialize = new CommandWithSender<MyPlayServiceViewModel>(this, new System.Action<MyPlayServiceViewModel>(serviceController.Initialize));
    }
    /// <summary>
    /// Base data comes first, then the six values under keys equal to their property names; Read
    /// must use the same keys to find them.
    /// </summary>
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        stream.SerializeString("State", State);
        stream.SerializeBool("IsSyncScore", IsSyncScore);
        stream.SerializeInt("BestScore", BestScore);
        stream.SerializeBool("IsSyncLevel", IsSyncLevel);
        stream.SerializeInt("BestLevel", BestLevel);
        stream.SerializeString("Message", Message);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
        // Each value is assigned through its public setter, so restored values end up in the same
        // backing objects that the ...Property getters return.
        State = stream.DeserializeString("State");
        IsSyncScore = stream.DeserializeBool("IsSyncScore");
        BestScore = stream.DeserializeInt("BestScore");
        IsSyncLevel = stream.DeserializeBool("IsSyncLevel");
        BestLevel = stream.DeserializeInt("BestLevel");
        Message = stream.DeserializeString("Message");
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        // All six properties are registered with every flag false, the same as the single-value
        // properties in AnimalViewModel.
        list.Add(new ViewModelPropertyInfo(_StateProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_IsSyncScoreProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_BestScoreProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_IsSyncLevelProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_BestLevelProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_MessageProperty, false, false, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
        list.Add(new ViewModelCommandInfo("SignIn", SignIn) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SignOut", SignOut) { ParameterType = typeof(void) });
        // ReportScore and ReportLevel declare int as ParameterType to match their int argument;
        // the other four commands declare void because they carry only the sender.
        list.Add(new ViewModelCommandInfo("ReportScore", ReportScore) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("ReportLevel", ReportLevel) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("OpenLeaderBoard", OpenLeaderBoard) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("Initialize", Initialize) { ParameterType = typeof(void) });
    }
}
