/*
 * Game view base that passes each change of the game's state to an overridable handler, with the
 * view model supplied by the game controller.
 */
using UnityEngine;


public class GameViewViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("GameState"), UFRequireInstanceMethod("GameStateChanged")]
    public bool _BindGameState = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public virtual void GameStateChanged(GameState value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindGameState)
        {
            ViewBindings.BindProperty(this, PikachuGame._GameStateProperty, GameStateChanged, true);
        }
    }
}
