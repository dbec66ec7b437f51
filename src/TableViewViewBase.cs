/*
 * Table view base that mirrors the table's animal collection as child views and binds its
 * visibility flag. Each animal model in the collection gets a view from CreateAnimalsView, passed
 * along with the chosen container transform. Subclasses get add and remove hooks.
 */
using UnityEngine;


public class TableViewViewBase : PikachuTableViewBase
{
    [HideInInspector, UFGroup("Animals")]
    public bool _AnimalsSceneFirst = false;
    [HideInInspector, UFGroup("Animals")]
    public Transform _AnimalsContainer;
    [HideInInspector, UFToggleGroup("Animals")]
    public bool _BindAnimals = true;

    [HideInInspector, UFToggleGroup("IsVisible"), UFRequireInstanceMethod("IsVisibleChanged")]
    public bool _BindIsVisible = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuTableController>());
    }

    public virtual ViewBase CreateAnimalsView(AnimalViewModel item)
    {
        return InstantiateView(item);
    }

    public virtual void AnimalsAdded(ViewBase item)
    {
    }

    public virtual void AnimalsRemoved(ViewBase item)
    {
    }

    public virtual void IsVisibleChanged(bool value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindAnimals)
        {
            // The factory soft-casts each item, so a model that isn't an animal reaches
            // CreateAnimalsView as null.
            ViewBindings.BindToViewCollection(this, PikachuTable._AnimalsProperty, viewModel => CreateAnimalsView(viewModel as AnimalViewModel), AnimalsAdded, AnimalsRemoved, _AnimalsContainer, _AnimalsSceneFirst);
        }

        if (_BindIsVisible)
        {
            ViewBindings.BindProperty(this, PikachuTable._IsVisibleProperty, IsVisibleChanged, true);
        }
    }
}
