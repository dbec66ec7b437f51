/*
 * Holds an animal's bindable state: an active flag, a type number, a table position, an alive
 * state and a checked flag. It also declares command slots for dying, being checked and being
 * destroyed.
 */
using System;

[DiagramInfo("Pikachu")]
public class AnimalViewModelBase : ViewModel
{
	#region Properties

	public P<bool> _ActiveProperty;
	public P<int> _TypeProperty;
	public P<VectorTable> _PositionProperty;
	public P<Alive> _AliveProperty;
	public P<bool> _IsCheckedProperty;

	#endregion

	#region Commands

	protected CommandWithSender<AnimalViewModel> _Die;
	
	protected CommandWithSender<AnimalViewModel> _Check;
	
	protected CommandWithSender<AnimalViewModel> _Destroy;

	#endregion

	#region Constructors

	public AnimalViewModelBase(AnimalControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public AnimalViewModelBase()
	{
	}

	#endregion

	#region Methods

	/// <summary>
	/// Every property field is assigned only here, so each stays null until Bind has run; each
	/// string is the name the property is created with.
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		_ActiveProperty = new P<bool>(this, "Active");
		_TypeProperty = new P<int>(this, "Type");
		_PositionProperty = new P<VectorTable>(this, "Position");
		_AliveProperty = new P<Alive>(this, "Alive");
		_IsCheckedProperty = new P<bool>(this, "IsChecked");
	}

	#endregion
}
