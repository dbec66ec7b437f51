/*
 * Game view base for a popup manager: it binds game state, level index and current popup to empty
 * virtual handlers, so a subclass can react when any of them change.
 */
using UnityEngine;


public class PopupsManagerViewViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("GameState"), UFRequireInstanceMethod("GameStateChanged")]
    public bool _BindGameState = true;

    [HideInInspector, UFToggleGroup("LevelIndex"), UFRequireInstanceMethod("LevelIndexChanged")]
    public bool _BindLevelIndex = true;

    [HideInInspector, UFToggleGroup("CurrentPopup"), UFRequireInstanceMethod("CurrentPopupChanged")]
    public bool _BindCurrentPopup = true;

    /// <summary>
    /// The model comes from the game controller resolved in the global container, as in the base
    /// class.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public virtual void GameStateChanged(GameState value)
    {
    }

    public virtual void LevelIndexChanged(int value)
    {
    }

    public virtual void CurrentPopupChanged(PopupState value)
    {
    }

    /// <summary>
    /// The base binding runs first, then one property binding per set toggle, in the order game
    /// state, level index, current popup.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindGameState)
        {
            ViewBindings.BindProperty(this, PikachuGame._GameStateProperty, GameStateChanged, true);
        }

        if (_BindLevelIndex)
        {
            ViewBindings.BindProperty(this, PikachuGame._LevelIndexProperty, LevelIndexChanged, true);
        }

        if (_BindCurrentPopup)
        {
            ViewBindings.BindProperty(this, PikachuGame._CurrentPopupProperty, CurrentPopupChanged, true);
        }
    }
}
