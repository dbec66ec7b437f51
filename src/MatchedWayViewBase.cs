/*
 * Abstract view base typed to the matched-way view model, whose model is requested from the
 * matched-way controller in the global container.
 */
using System;
using UnityEngine;


[DiagramInfo("Pikachu")]
public abstract class MatchedWayViewBase : ViewBase
{

    public override Type ViewModelType
    {
        get
        {
            return typeof(MatchedWayViewModel);
        }
    }

    public MatchedWayViewModel MatchedWay
    {
        get { return (MatchedWayViewModel) ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<MatchedWayController>());
    }

    /// <summary>
    /// Nothing to copy: this base declares no inspector fields.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
    }
}
