/// <summary>
/// Holds bindable state for a play-service model: a state string, sync flags with the best score
/// and best level, and a message. It also declares command slots whose sender is the model;
/// ReportScore and ReportLevel also take an int argument.
/// </summary>
[DiagramInfo("Pikachu")]
public class MyPlayServiceViewModelBase : ViewModel
{
	#region Properties

	public P<string> _StateProperty;
	public P<bool> _IsSyncScoreProperty;
	public P<int> _BestScoreProperty;
	public P<bool> _IsSyncLevelProperty;
	public P<int> _BestLevelProperty;
	public P<string> _MessageProperty;

	#endregion

	#region Commands

	protected CommandWithSender<MyPlayServiceViewModel> _SignIn;
	
	protected CommandWithSender<MyPlayServiceViewModel> _SignOut;
	
	protected CommandWithSenderAndArgument<MyPlayServiceViewModel, int> _ReportScore;
	
	protected CommandWithSenderAndArgument<MyPlayServiceViewModel, int> _ReportLevel;
	
	protected CommandWithSender<MyPlayServiceViewModel> _OpenLeaderBoard;
	
	protected CommandWithSender<MyPlayServiceViewModel> _Initialize;

	#endregion

	#region Constructors

	public MyPlayServiceViewModelBase(MyPlayServiceControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public MyPlayServiceViewModelBase()
	{
	}

	#endregion

	#region Methods

	/// <summary>
	/// Every property field is assigned only here, so each is null until Bind runs; the strings are
	/// the names the properties are created with.
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		_StateProperty = new P<string>(this, "State");
		_IsSyncScoreProperty = new P<bool>(this, "IsSyncScore");
		_BestScoreProperty = new P<int>(this, "BestScore");
		_IsSyncLevelProperty = new P<bool>(this, "IsSyncLevel");
		_BestLevelProperty = new P<int>(this, "BestLevel");
		_MessageProperty = new P<string>(this, "Message");
	}

	#endregion
}
