/*
 * Heads-up display base for a running game. It binds seven game properties to empty virtual
 * handlers, each behind its own inspector toggle: score, heat point, time left, game state, level
 * index, sound flag and pause flag. Subclasses override the handlers to redraw the matching piece
 * of the display. The command methods inherited from the game view base let the same view send
 * actions back.
 */
using UnityEngine;


public class HudGameViewBase : PikachuGameViewBase
{
    [HideInInspector, UFToggleGroup("Score"), UFRequireInstanceMethod("ScoreChanged")]
    public bool _BindScore = true;

    [HideInInspector, UFToggleGroup("HeatPoint"), UFRequireInstanceMethod("HeatPointChanged")]
    public bool _BindHeatPoint = true;

    [HideInInspector, UFToggleGroup("LeftTime"), UFRequireInstanceMethod("LeftTimeChanged")]
    public bool _BindLeftTime = true;

    [HideInInspector, UFToggleGroup("GameState"), UFRequireInstanceMethod("GameStateChanged")]
    public bool _BindGameState = true;

    [HideInInspector, UFToggleGroup("LevelIndex"), UFRequireInstanceMethod("LevelIndexChanged")]
    public bool _BindLevelIndex = true;

    [HideInInspector, UFToggleGroup("SoundOn"), UFRequireInstanceMethod("SoundOnChanged")]
    public bool _BindSoundOn = true;

    [HideInInspector, UFToggleGroup("IsPaused"), UFRequireInstanceMethod("IsPausedChanged")]
    public bool _BindIsPaused = true;

    /// <summary>
    /// Resolves the game controller and requests the game view model through it.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    /// <summary>
    /// Each handler receives the property's new value; left empty, the binding is still made but
    /// does nothing.
    /// </summary>
    public virtual void ScoreChanged(int value)
    {
    }

    public virtual void HeatPointChanged(int value)
    {
    }

    public virtual void LeftTimeChanged(int value)
    {
    }

    public virtual void GameStateChanged(GameState value)
    {
    }

    public virtual void LevelIndexChanged(int value)
    {
    }

    public virtual void SoundOnChanged(bool value)
    {
    }

    public virtual void IsPausedChanged(bool value)
    {
    }

    /// <summary>
    /// The base binding runs before these, and the bindings are then made in declaration order; a
    /// toggle set to false skips only its own property.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindScore)
        {
            ViewBindings.BindProperty(this, PikachuGame._ScoreProperty, ScoreChanged, true);
        }

        if (_BindHeatPoint)
        {
            ViewBindings.BindProperty(this, PikachuGame._HeatPointProperty, HeatPointChanged, true);
        }

        if (_BindLeftTime)
        {
            ViewBindings.BindProperty(this, PikachuGame._LeftTimeProperty, LeftTimeChanged, true);
        }

        if (_BindGameState)
        {
            ViewBindings.BindProperty(this, PikachuGame._GameStateProperty, GameStateChanged, true);
        }

        if (_BindLevelIndex)
        {
            ViewBindings.BindProperty(this, PikachuGame._LevelIndexProperty, LevelIndexChanged, true);
        }

        if (_BindSoundOn)
        {
            ViewBindings.BindProperty(this, PikachuGame._SoundOnProperty, SoundOnChanged, true);
        }

        if (_BindIsPaused)
        {
            ViewBindings.BindProperty(this, PikachuGame._IsPausedProperty, IsPausedChanged, true);
        }
    }
}
