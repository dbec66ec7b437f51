/*
 * Animal view base that links an animal's checked flag, position, type and alive state to
 * overridable handlers. The view model comes from the animal controller resolved in the global
 * container. Bind keeps the base binding and then adds one property binding per toggle still set,
 * so clearing a toggle in the inspector leaves that handler uncalled.
 */
using System;
using UnityEngine;


public class AnimalViewViewBase : AnimalViewBase
{
    [HideInInspector, UFToggleGroup("IsChecked"), UFRequireInstanceMethod("IsCheckedChanged")]
    public bool _BindIsChecked = true;

    [HideInInspector, UFToggleGroup("Position"), UFRequireInstanceMethod("PositionChanged")]
    public bool _BindPosition = true;

    [HideInInspector, UFToggleGroup("Type"), UFRequireInstanceMethod("TypeChanged")]
    public bool _BindType = true;

    [HideInInspector, UFToggleGroup("Alive"), UFRequireInstanceMethod("AliveChanged")]
    public bool _BindAlive = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<AnimalController>());
    }

    /// <summary>
    /// Handlers are empty here; subclasses override the ones they need, and each is named by its
    /// toggle's UFRequireInstanceMethod attribute.
    /// </summary>
    public virtual void IsCheckedChanged(bool value)
    {
    }

    public virtual void PositionChanged(VectorTable value)
    {
    }

    public virtual void TypeChanged(int value)
    {
    }

    public virtual void AliveChanged(Alive value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindIsChecked)
        {
            ViewBindings.BindProperty(this, Animal._IsCheckedProperty, IsCheckedChanged, true);
        }

        if (_BindPosition)
        {
            ViewBindings.BindProperty(this, Animal._PositionProperty, PositionChanged, true);
        }

        if (_BindType)
        {
            ViewBindings.BindProperty(this, Animal._TypeProperty, TypeChanged, true);
        }

        if (_BindAlive)
        {
            ViewBindings.BindProperty(this, Animal._AliveProperty, AliveChanged, true);
        }
    }
}
