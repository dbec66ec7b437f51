/*
 * Binds a tile view to an AnimalViewModel that is requested through the container's
 * AnimalController. ExecuteCheck and ExecuteDestroy run the model's Check and Destroy commands;
 * AnimalView calls them on a click and when its tile starts dying.
 */
using System;
using UnityEngine;


/// <summary>
/// Base view for the animal view model. It wraps the tile commands.
/// </summary>
[DiagramInfo("Pikachu")]
public abstract class AnimalViewBase : ViewBase
{

    public override Type ViewModelType
    {
        get
        {
            return typeof(AnimalViewModel);
        }
    }

    public AnimalViewModel Animal
    {
        get { return (AnimalViewModel) ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<AnimalController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
    }

    public virtual void ExecuteCheck()
    {
        ExecuteCommand(Animal.Check);
    }

    public virtual void ExecuteDestroy()
    {
        ExecuteCommand(Animal.Destroy);
    }
}
