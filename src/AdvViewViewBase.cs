/*
 * Game-bound view base that reacts to the game's state, pause flag and current popup. Bind first
 * runs the base binding. Then, for each inspector toggle left true, it links one game property to
 * its matching empty virtual handler. Subclasses override those handlers to react to changes.
 */
using UnityEngine;


public class AdvViewViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("GameState"), UFRequireInstanceMethod("GameStateChanged")]
    public bool _BindGameState = true;

    [HideInInspector, UFToggleGroup("IsPaused"), UFRequireInstanceMethod("IsPausedChanged")]
    public bool _BindIsPaused = true;

    [HideInInspector, UFToggleGroup("CurrentPopup"), UFRequireInstanceMethod("CurrentPopupChanged")]
    public bool _BindCurrentPopup = true;

    /// <summary>
    /// Resolves the game controller from the global container and asks it for this view's game view
    /// model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public virtual void GameStateChanged(GameState value)
    {
    }

    public virtual void IsPausedChanged(bool value)
    {
    }

    public virtual void CurrentPopupChanged(PopupState value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindGameState)
        {
            ViewBindings.BindProperty(this, PikachuGame._GameStateProperty, GameStateChanged, true);
        }

        if (_BindIsPaused)
        {
            ViewBindings.BindProperty(this, PikachuGame._IsPausedProperty, IsPausedChanged, true);
        }

        if (_BindCurrentPopup)
        {
            ViewBindings.BindProperty(this, PikachuGame._CurrentPopupProperty, CurrentPopupChanged, true);
        }
    }
}
