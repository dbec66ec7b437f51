/*
 * Checks the game model's state machine from a fresh scene. The tests cover preferences read at
 * start, how NewGame and NewGameFrom set level, hearts and time, and how the countdown, hearts and
 * the GameOver command end a game. They also cover what pausing, resuming, quitting and skills
 * change. Preferences outlive a restarted scene, and the last test relies on that.
 */
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void StartOpensWelcomeWithSavedValues()
    {
        // These are seeded before StartScene so that the game reads them as it starts.
        PlayerPrefs.SetInt(PreferenceIds.BEST_SCORE, 120);
        PlayerPrefs.SetInt(PreferenceIds.BEST_LEVEL_INDEX, 6);
        PlayerPrefs.SetInt(PreferenceIds.IS_SOUND_ON, 0);
        var game = StartScene();

        Assert.Equal(PopupState.Welcome, game.CurrentPopup);
        Assert.Equal(GameState.Menu, game.GameState);
        // The container registers the game's own table under "PikachuTable".
        var table = GameManager.Container.Resolve<PikachuTableViewModel>("PikachuTable");
        Assert.Same(game.Table, table);
        Assert.NotNull(table.MatchedWay);
        Assert.Equal(120, game.BestScore);
        Assert.Equal(6, game.BestLevelIndex);
        Assert.False(game.SoundOn);
    }

    [Fact]
    public void NewGameStartsTheFirstLevelAndNewGameFromAChosenOne()
    {
        var game = StartScene();
        game.NewGame.Execute();

        Assert.Equal(0, game.LevelIndex);
        Assert.Equal(15, game.HeatPoint);
        Assert.Equal(0, game.Score);
        Assert.Equal(GameState.Playing, game.GameState);
        Assert.Equal(PopupState.None, game.CurrentPopup);
        Assert.True(game.Table.IsVisible);
        Assert.Equal(600, game.LeftTime);
        Assert.Equal(600, game.TotalTime);

        // Starting from a chosen level gives 3 hearts for both 0 and 4. It takes ten seconds a
        // level, 600 - 4 × 10 = 560, and records the level as the best.
        game.NewGameFrom.Execute(4);
        Assert.Equal(4, game.LevelIndex);
        Assert.Equal(3, game.HeatPoint);
        Assert.Equal(560, game.LeftTime);
        Assert.Equal(4, PlayerPrefs.GetInt(PreferenceIds.BEST_LEVEL_INDEX));

        game.NewGameFrom.Execute(0);
        Assert.Equal(0, game.LevelIndex);
        Assert.Equal(3, game.HeatPoint);
    }

    [Fact]
    public void CountdownEndsTheGameBelowZero()
    {
        var game = StartScene();
        game.NewGame.Execute();
        game.Score = 30;
        // Wait runs quarter-second frames, and the countdown drops by one each second: 600 - 3 =
        // 597. From 1, one second leaves 0 and play goes on. The next second goes below zero and
        // ends the game, with index 0 reported one-based as final level 1.
        Wait(3f);
        Assert.Equal(597, game.LeftTime);

        game.LeftTime = 1;
        Wait(1f);
        Assert.Equal(GameState.Playing, game.GameState);
        Wait(1f);
        Assert.Equal(GameState.Menu, game.GameState);
        Assert.Equal(PopupState.GameOver, game.CurrentPopup);
        Assert.Equal(30, game.FinalScore);
        Assert.Equal(1, game.FinalLevel);
    }

    [Fact]
    public void HeartsBelowZeroAndTheGameOverCommandEndTheGame()
    {
        var game = StartScene();
        game.NewGame.Execute();
        // As with the timer, zero hearts keeps the game going and a negative count ends it.
        game.HeatPoint = 0;
        Assert.Equal(GameState.Playing, game.GameState);
        game.HeatPoint = -1;
        Assert.Equal(PopupState.GameOver, game.CurrentPopup);

        game.NewGameFrom.Execute(2);
        game.GameOver.Execute();
        Assert.Equal(GameState.Menu, game.GameState);
        Assert.Equal(PopupState.GameOver, game.CurrentPopup);
        Assert.Equal(3, game.FinalLevel);
    }

    [Fact]
    public void PauseSavesAndStopsTheTimerResumeUndoesItQuitSavesAndQuits()
    {
        var game = StartScene();
        game.NewGame.Execute();
        // Pausing stops the countdown, hides the table and writes the save. Resuming restarts the
        // countdown and deletes the save. Quit saves and raises Application.quitting.
        game.Paused.Execute();
        Wait(3f);

        Assert.Equal(600, game.LeftTime);
        Assert.Equal(PopupState.Paused, game.CurrentPopup);
        Assert.False(game.Table.IsVisible);
        Assert.True(game.IsPaused);
        Assert.True(ES2.Exists("pikachu.savegame?tag=saveall"));

        game.Resume.Execute();
        Wait(2f);
        Assert.Equal(598, game.LeftTime);
        Assert.Equal(PopupState.None, game.CurrentPopup);
        Assert.True(game.Table.IsVisible);
        Assert.False(game.IsPaused);
        Assert.False(ES2.Exists("pikachu.savegame?tag=saveall"));

        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        game.Quit.Execute();
        Application.quitting -= onQuit;
        Assert.True(quit);
        Assert.True(ES2.Exists("pikachu.savegame?tag=saveall"));
    }

    [Fact]
    public void EachSkillCostsAHeartAndMoreTimeAddsAMinute()
    {
        var game = StartScene();
        game.NewGame.Execute();
        game.UseSuggest.Execute();
        game.UseShuffle.Execute();
        game.UseMoreTime.Execute();

        // Each skill costs one heart, 15 - 3 = 12, and more time adds 60 seconds to both the left
        // and the total time.
        Assert.Equal(12, game.HeatPoint);
        Assert.Equal(660, game.LeftTime);
        Assert.Equal(660, game.TotalTime);
    }

    [Fact]
    public void SoundAndBestScoreSurviveARestart()
    {
        var game = StartScene();
        Assert.True(game.SoundOn);
        // The sound toggle and the best score persist through preferences across a new StartScene.
        // A lower score leaves the best unchanged.
        game.ToggleSound.Execute();
        Assert.False(game.SoundOn);
        game.NewGame.Execute();
        game.Score = 50;
        Assert.Equal(50, game.BestScore);

        game = StartScene();
        Assert.False(game.SoundOn);
        Assert.Equal(50, game.BestScore);
        game.NewGame.Execute();
        game.Score = 20;
        Assert.Equal(50, game.BestScore);
        Assert.Equal(50, PlayerPrefs.GetInt(PreferenceIds.BEST_SCORE));
    }
}
