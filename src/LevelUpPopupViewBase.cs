/*
 * Game view base for a level-up popup that hands each new level bonus value to an overridable
 * handler, bound only while its toggle is set.
 */
using UnityEngine;


public class LevelUpPopupViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("LevelBonus"), UFRequireInstanceMethod("LevelBonusChanged")]
    public bool _BindLevelBonus = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    public virtual void LevelBonusChanged(LevelBonus value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindLevelBonus)
        {
            ViewBindings.BindProperty(this, PikachuGame._LevelBonusProperty, LevelBonusChanged, true);
        }
    }
}
