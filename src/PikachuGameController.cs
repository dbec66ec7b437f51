/*
 * Drives a timed tile-matching game's view model. Initialization builds the table and restores the
 * best score, best level and sound setting from PlayerPrefs. It also subscribes so that hearts or
 * time below zero end the game and each new best is saved. New games reset the counters and go
 * through NextLevel, which generates the table from Configs.LEVELS and starts a one-second
 * countdown. Pausing and quitting store a game still in Playing state with ES2, and resuming
 * deletes that save.
 */
using System;
using UnityEngine;
using UniRx;

public class PikachuGameController : PikachuGameControllerBase
{
    /// <summary>
    /// Holds the one countdown subscription. StartCountDownTimer disposes the old one before
    /// replacing it, so two timers never tick at once.
    /// </summary>
    private IDisposable _DisposableTimerBar;

    #region implemented abstract members of PikachuGameControllerBase

    public override void InitializePikachuGame(PikachuGameViewModel game)
    {
        game.Table = PikachuTableController.CreatePikachuTable();

        // What was saved last time is read back before the subscriptions below can save over it.
        game.BestScore = PlayerPrefs.GetInt(PreferenceIds.BEST_SCORE, 0);
        game.BestLevelIndex = PlayerPrefs.GetInt(PreferenceIds.BEST_LEVEL_INDEX, 0);
        game.SoundOn = PlayerPrefs.GetInt(PreferenceIds.IS_SOUND_ON, 1) == 1;

        // A count of exactly zero hearts still lets play go on. Only a negative count ends the
        // game.
        game.HeatPointProperty
            .Where(heart => heart < 0)
            .Subscribe(heart =>
            {
                OnGameOver(game);
            });

        // The timer keeps ticking at zero. A 60-second level reaches 0 after 60 ticks and ends on
        // tick 61, when LeftTime becomes -1.
        game.LeftTimeProperty
            .Where(leftTime => leftTime < 0)
            .Subscribe(leftTime =>
            {
                OnGameOver(game);
            });

        // Skips the reset to 0 in PlayFromLevel, so a new game never writes a zero best score.
        game.ScoreProperty
        .Where(score => score > 0)
        .Subscribe(score =>
            {
                if (game.BestScore < score)
                {
                    game.BestScore = score;
                    PlayerPrefs.SetInt(PreferenceIds.BEST_SCORE, game.BestScore);
                    PlayerPrefs.Save();
                }
            });

        // Skips the -1 that NewGame stores before NextLevel advances. Best level is kept as a
        // zero-based index.
        game.LevelIndexProperty
            .Where(levelIndex => levelIndex >= 0)
            .Subscribe(levelIndex =>
            {
                if (game.BestLevelIndex < levelIndex)
                {
                    game.BestLevelIndex = levelIndex;
                    PlayerPrefs.SetInt(PreferenceIds.BEST_LEVEL_INDEX, game.BestLevelIndex);
                    PlayerPrefs.Save();
                }
            });

        this.OpenPopup(game, PopupState.Welcome);
    }

    #endregion


    public override void NewGame(PikachuGameViewModel game)
    {
        base.NewGame(game);

        // -1 makes NextLevel's increment land on index 0, the first level.
        this.PlayFromLevel(game, -1, true);
    }

	public override void NewGameFrom(PikachuGameViewModel game, int levelIndex)
	{
		base.NewGameFrom(game, levelIndex);

        // levelIndex is the zero-based level to play. For example, 3 is stored as 2, and NextLevel
        // then plays Configs.LEVELS[3].
        this.PlayFromLevel(game, levelIndex - 1, false);
	}

    void PlayFromLevel(PikachuGameViewModel game, int levelIndex, bool isNewGame)
    {
        // The old table is cleaned before the counters reset and the next level generates new
        // tiles.
        this.ExecuteCommand(game.Table.Clean);

        game.LevelIndex = levelIndex;
        game.Score = 0;
        // A fresh game gets 15 hearts, while starting from a chosen level, the first included, gets 3.
        game.HeatPoint = isNewGame ? 15 : 3;
        game.IsPaused = false;
        game.GameState = GameState.Playing;
        game.Table.IsVisible = true;
        game.CurrentPopup = PopupState.None;

        this.ExecuteCommand(game.NextLevel);
    }

	public override void NextLevel(PikachuGameViewModel game)
	{
		base.NextLevel(game);
		game.GameState = GameState.Playing;

        // After the last level the game ends instead. With 10 levels, index 9 plus 1 is not below
        // 10, so GameOver runs.
        if (game.LevelIndex + 1 < Configs.LEVELS.Length)
        {
            game.LevelIndex += 1;

            Level gameLevel = Configs.LEVELS [game.LevelIndex];
            this.ExecuteCommand(game.Table.Generate, gameLevel);

            // TotalTime first: the HUD's slider divides LeftTime by it.
            game.TotalTime = gameLevel.TotalTime;
            game.LeftTime = gameLevel.TotalTime;

            StartCountDownTimer(game);
        }
        else
        {
            this.ExecuteCommand(game.GameOver);
        }
	}

    void StartCountDownTimer(PikachuGameViewModel game)
    {
        if (_DisposableTimerBar != null)
        {
            _DisposableTimerBar.Dispose();
        }

        // Ticks continue while the state is not Playing but change nothing. The subscription
        // completes on the first tick after LeftTime has gone negative.
        _DisposableTimerBar = Observable.Interval(TimeSpan.FromSeconds(1))
            .TakeWhile(seconds => game.LeftTime >= 0)
            .Subscribe(time =>
            {
                if (game.GameState == GameState.Playing)
                {
                    game.LeftTime = game.LeftTime - 1;
                }
            });
    }

    void StopCountDownTimer()
    {
        if (_DisposableTimerBar != null)
        {
            _DisposableTimerBar.Dispose();
        }
    }

    public override void PassedLevel(PikachuGameViewModel pikachuGame)
	{
		base.PassedLevel(pikachuGame);

		AudioController.PlayMusic("Level up");

		pikachuGame.LevelBonus = new LevelBonus(1, pikachuGame.LevelIndex);
		// Clearing a level gives back one heart.
		pikachuGame.HeatPoint = pikachuGame.HeatPoint + 1;
		this.OpenPopup(pikachuGame, PopupState.LevelUp);
        // Stopping here freezes LeftTime while the level-up popup is shown. NextLevel starts a new
        // countdown.
        StopCountDownTimer();
	}

    public override void OpenPopup(PikachuGameViewModel pikachuGame, PopupState state)
    {
        base.OpenPopup(pikachuGame, state);

        pikachuGame.CurrentPopup = state;
    }

    public override void GameOver(PikachuGameViewModel game)
    {
        base.GameOver(game);

        OnGameOver(game);
    }

    /// <summary>
    /// Reached from the GameOver command and from both negative-value subscriptions. Setting Menu
    /// state stops the countdown from decrementing.
    /// </summary>
    void OnGameOver(PikachuGameViewModel game)
    {
        game.GameState = GameState.Menu;

        AudioController.PlayMusic("Gameover");

        this.ExecuteCommand(game.Table.ActiveAllItems, false);
        this.OpenPopup(game, PopupState.GameOver);

        // Converts the zero-based index to a one-based level number, so index 4 is shown as level
        // 5.
        game.FinalLevel = game.LevelIndex + 1;
        game.FinalScore = game.Score;
    }

    public override void UseSuggest(PikachuGameViewModel pikachuGame)
    {
        base.UseSuggest(pikachuGame);

        // Each helper costs one heart. Spending with 0 hearts gives -1, which fires the
        // subscription that ends the game.
        pikachuGame.HeatPoint = pikachuGame.HeatPoint - 1;
        
		this.ExecuteCommand(pikachuGame.Table.Suggest);
    }

    public override void UseShuffle(PikachuGameViewModel pikachuGame)
    {
        base.UseShuffle(pikachuGame);

        pikachuGame.HeatPoint = pikachuGame.HeatPoint - 1;

		this.ExecuteCommand(pikachuGame.Table.Shuffle);
    }

    public override void UseMoreTime(PikachuGameViewModel pikachuGame)
    {
        base.UseMoreTime(pikachuGame);

        AudioController.PlayMusic("Use suggest");
        pikachuGame.HeatPoint = pikachuGame.HeatPoint - 1;
		// Both values grow together, so 30 of 90 seconds becomes 90 of 150.
		pikachuGame.TotalTime = pikachuGame.TotalTime + 60;
		pikachuGame.LeftTime = pikachuGame.LeftTime + 60;
	}

	public override void ToggleSound(PikachuGameViewModel pikachuGame)
	{
		base.ToggleSound(pikachuGame);

        pikachuGame.SoundOn = !pikachuGame.SoundOn;

        // Stored as 1 or 0, matching the read at initialization, where a missing key defaults to
        // 1, meaning on.
        PlayerPrefs.SetInt(PreferenceIds.IS_SOUND_ON, pikachuGame.SoundOn ? 1 : 0);
        PlayerPrefs.Save();
    }

    public override void Paused(PikachuGameViewModel game)
    {
        base.Paused(game);

        // The countdown stops before the popup opens and the table hides, so no time is lost while
        // paused.
        StopCountDownTimer();


        this.ExecuteCommand(game.OpenPopup, PopupState.Paused);

        this.ExecuteCommand(game.Table.SetVisible, false);

        game.IsPaused = true;

        // GameState is still Playing here, because Paused only sets IsPaused, so DoSaveGame writes
        // the snapshot.
        DoSaveGame(game);
    }

    public override void Resume(PikachuGameViewModel game)
    {
		base.Resume(game);

        StartCountDownTimer(game);

        this.ExecuteCommand(game.OpenPopup, PopupState.None);

        this.ExecuteCommand(game.Table.SetVisible, true);

        game.IsPaused = false;

        // Once play continues, the snapshot taken at pause is deleted.
        DoClearSaveGame(game);
    }

    public override void Quit(PikachuGameViewModel game)
    {
		base.Quit(game);

        // The save must come before Application.Quit.
        DoSaveGame(game);

        Application.Quit();
    }

    void DoSaveGame(PikachuGameViewModel game)
    {
        if (game.GameState == GameState.Playing)
        {
            SavedGame savedGame = new SavedGame(game);

            // Deleting first leaves only the latest snapshot under this key.
            ES2.Delete("pikachu.savegame?tag=saveall");
            ES2.Save(savedGame, "pikachu.savegame?tag=saveall");
        }
    }

    void DoClearSaveGame(PikachuGameViewModel game)
    {
        if (ES2.Exists("pikachu.savegame?tag=saveall"))
        {
            ES2.Delete("pikachu.savegame?tag=saveall");
        }
    }
}
