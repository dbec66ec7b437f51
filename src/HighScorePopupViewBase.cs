/*
 * Game view base for a best-results popup; it binds the best score and best level index to
 * overridable handlers, each behind its own inspector toggle.
 */
using UnityEngine;


public class HighScorePopupViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("BestScore"), UFRequireInstanceMethod("BestScoreChanged")]
    public bool _BindBestScore = true;

    [HideInInspector, UFToggleGroup("BestLevelIndex"), UFRequireInstanceMethod("BestLevelIndexChanged")]
    public bool _BindBestLevelIndex = true;

    /// <summary>
    /// Same source as the base class: the game controller resolved from the global container hands
    /// out the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public virtual void BestScoreChanged(int value)
    {
    }

    public virtual void BestLevelIndexChanged(int value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindBestScore)
        {
            ViewBindings.BindProperty(this, PikachuGame._BestScoreProperty, BestScoreChanged, true);
        }

        if (_BindBestLevelIndex)
        {
            ViewBindings.BindProperty(this, PikachuGame._BestLevelIndexProperty, BestLevelIndexChanged, true);
        }
    }
}
