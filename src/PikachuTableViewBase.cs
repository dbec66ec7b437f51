/*
 * Abstract base for views bound to the table view model. Its two hidden fields seed a new model's
 * matched way and visibility. Its Execute methods pass table commands, such as generating,
 * shuffling, suggesting and restoring, to ExecuteCommand.
 */
using System;
using UnityEngine;


[DiagramInfo("Pikachu")]
public abstract class PikachuTableViewBase : ViewBase
{
    /// <summary>
    /// Holds a view whose matched-way model becomes the table's MatchedWay.
    /// </summary>
    [UFGroup("View Model Properties"), HideInInspector]
    public ViewBase _MatchedWay;
    [UFGroup("View Model Properties"), HideInInspector]
    public bool _IsVisible;

    public override string DefaultIdentifier
    {
        get
        {
            // Matches the name the scene manager registers the game's table under.
            return "PikachuTable";
        }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PikachuTableViewModel);
        }
    }

    /// <summary>
    /// Throws on a bound model of another type; gives null if nothing is bound.
    /// </summary>
    public PikachuTableViewModel PikachuTable
    {
        get { return (PikachuTableViewModel) ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Resolves the table controller, which then supplies the table view model for this view.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuTableController>());
    }

    /// <summary>
    /// The matched way is read with a soft cast, so a null view or a model that isn't a matched way
    /// leaves it null.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        var vm_table = (PikachuTableViewModel) viewModel;
        vm_table.MatchedWay = (_MatchedWay == null ? null : _MatchedWay.ViewModelObject as MatchedWayViewModel);
        vm_table.IsVisible = _IsVisible;
    }

    public virtual void ExecuteGenerate(Level arg)
    {
        ExecuteCommand(PikachuTable.Generate, arg);
    }

    public virtual void ExecuteShuffle()
    {
        ExecuteCommand(PikachuTable.Shuffle);
    }

    public virtual void ExecuteClean()
    {
        ExecuteCommand(PikachuTable.Clean);
    }

    public virtual void ExecuteActiveAllItems(bool arg)
    {
        ExecuteCommand(PikachuTable.ActiveAllItems, arg);
    }

    public virtual void ExecuteSuggest()
    {
        ExecuteCommand(PikachuTable.Suggest);
    }

    public virtual void ExecuteSetVisible(bool arg)
    {
        ExecuteCommand(PikachuTable.SetVisible, arg);
    }

    public virtual void ExecuteRestore(SavedGame arg)
    {
        ExecuteCommand(PikachuTable.Restore, arg);
    }
}
