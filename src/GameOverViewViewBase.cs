/*
 * Game view base for the end-of-game screen: it binds the final score and final level to empty
 * virtual handlers that a subclass fills in to show them.
 */
using UnityEngine;


public class GameOverViewViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("FinalScore"), UFRequireInstanceMethod("FinalScoreChanged")]
    public bool _BindFinalScore = true;

    [HideInInspector, UFToggleGroup("FinalLevel"), UFRequireInstanceMethod("FinalLevelChanged")]
    public bool _BindFinalLevel = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public virtual void FinalScoreChanged(int value)
    {
    }

    public virtual void FinalLevelChanged(int value)
    {
    }

    /// <summary>
    /// The base binding runs first; each of the two toggles then decides on its own whether its
    /// property is bound.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindFinalScore)
        {
            ViewBindings.BindProperty(this, PikachuGame._FinalScoreProperty, FinalScoreChanged, true);
        }

        if (_BindFinalLevel)
        {
            ViewBindings.BindProperty(this, PikachuGame._FinalLevelProperty, FinalLevelChanged, true);
        }
    }
}
