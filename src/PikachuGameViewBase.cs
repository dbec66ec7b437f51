/*
 * Abstract base for views bound to the game view model. Hidden inspector fields hold starting
 * values that InitializeViewModel copies onto a newly created model. The typed PikachuGame
 * property casts the bound model back. The Execute methods forward user actions to the game's
 * commands through ExecuteCommand, and derived views add property bindings on top.
 */
using System;
using UnityEngine;


[DiagramInfo("Pikachu")]
public abstract class PikachuGameViewBase : ViewBase
{
    /// <summary>
    /// Starting values for the view model; InitializeViewModel copies each one onto a new model.
    /// </summary>
    [UFGroup("View Model Properties"), HideInInspector]
    public int _LevelIndex;
    [UFGroup("View Model Properties"), HideInInspector]
    public GameState _GameState;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _LeftTime;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _TotalTime;
    /// <summary>
    /// Refers to another view; the game takes that view's table model, not the view itself.
    /// </summary>
    [UFGroup("View Model Properties"), HideInInspector]
    public ViewBase _Table;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _Score;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _HeatPoint;
    [UFGroup("View Model Properties"), HideInInspector]
    public PopupState _CurrentPopup;
    [UFGroup("View Model Properties"), HideInInspector]
    public bool _SoundOn;
    [UFGroup("View Model Properties"), HideInInspector]
    public bool _IsPaused;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _BestScore;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _BestLevelIndex;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _FinalScore;
    [UFGroup("View Model Properties"), HideInInspector]
    public int _FinalLevel;

    /// <summary>
    /// The same name the main scene manager uses when registering the game view model.
    /// </summary>
    public override string DefaultIdentifier
    {
        get
        {
            return "PikachuGame";
        }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PikachuGameViewModel);
        }
    }

    /// <summary>
    /// Casts the bound model; a model of another type throws here, while no model gives null.
    /// </summary>
    public PikachuGameViewModel PikachuGame
    {
        get { return (PikachuGameViewModel) ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PikachuGameController>());
    }

    /// <summary>
    /// Copies the inspector values onto the new model field by field. The table is taken from the
    /// referenced view's model with a soft cast, so a missing view, or a model that isn't a table,
    /// leaves Table null instead of throwing.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        var vm_game = (PikachuGameViewModel) viewModel;
        vm_game.LevelIndex = _LevelIndex;
        vm_game.GameState = _GameState;
        vm_game.LeftTime = _LeftTime;
        vm_game.TotalTime = _TotalTime;
        vm_game.Table = (_Table == null ? null : _Table.ViewModelObject as PikachuTableViewModel);
        vm_game.Score = _Score;
        vm_game.HeatPoint = _HeatPoint;
        vm_game.CurrentPopup = _CurrentPopup;
        vm_game.SoundOn = _SoundOn;
        vm_game.IsPaused = _IsPaused;
        vm_game.BestScore = _BestScore;
        vm_game.BestLevelIndex = _BestLevelIndex;
        vm_game.FinalScore = _FinalScore;
        vm_game.FinalLevel = _FinalLevel;
    }

    /// <summary>
    /// Each Execute method passes one game command, and its argument if any, to ExecuteCommand, so
    /// UI events can trigger game actions without touching the model directly.
    /// </summary>
    public virtual void ExecuteNewGame()
    {
        ExecuteCommand(PikachuGame.NewGame);
    }

    public virtual void ExecuteNewGameFrom(int arg)
    {
        ExecuteCommand(PikachuGame.NewGameFrom, arg);
    }

    public virtual void ExecuteQuit()
    {
        ExecuteCommand(PikachuGame.Quit);
    }

    public virtual void ExecuteOpenPopup(PopupState arg)
    {
        ExecuteCommand(PikachuGame.OpenPopup, arg);
    }

    public virtual void ExecutePassedLevel()
    {
        ExecuteCommand(PikachuGame.PassedLevel);
    }

    public virtual void ExecuteNextLevel()
    {
        ExecuteCommand(PikachuGame.NextLevel);
    }

    public virtual void ExecuteGameOver()
    {
        ExecuteCommand(PikachuGame.GameOver);
    }

    public virtual void ExecuteUseSuggest()
    {
        ExecuteCommand(PikachuGame.UseSuggest);
    }

    public virtual void ExecuteUseShuffle()
    {
        ExecuteCommand(PikachuGame.UseShuffle);
    }

    public virtual void ExecuteUseMoreTime()
    {
        ExecuteCommand(PikachuGame.UseMoreTime);
    }

    public virtual void ExecuteToggleSound()
    {
        ExecuteCommand(PikachuGame.ToggleSound);
    }

    public virtual void ExecutePaused()
    {
        ExecuteCommand(PikachuGame.Paused);
    }

    public virtual void ExecuteResume()
    {
        ExecuteCommand(PikachuGame.Resume);
    }
}
