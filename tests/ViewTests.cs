/*
 * Exercises the scene's views against the game model. A test changes the model or calls a view's
 * handlers, then runs engine frames so that Start-time binding and pending view work happen. It
 * then reads labels, sprites, scales and which popups are active. Views are found by component
 * type among live objects, and popups by the manager's active children.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Through the views of the example's scene.</summary>
public class ViewTests : SceneTest
{
    static PikachuGameViewModel LoadScene()
    {
        MainScene.Load();
        // A zero-length frame runs the views' Start, which creates or binds their models.
        Engine.RunFrame(0f);
        return GameManager.Container.Resolve<PikachuGameViewModel>("PikachuGame");
    }

    /// <summary>
    /// Returns the first live object carrying T, and First throws if none does.
    /// </summary>
    static T View<T>() where T : Component => Engine.Objects.Select(o => o.GetComponent<T>()).First(v => v != null);

    /// <summary>
    /// Lists the names of the popups manager's active direct children in child order, so an open
    /// popup appears together with its shadow.
    /// </summary>
    static string[] OpenPopups() =>
        View<PopupsManagerView>().transform.Where(t => t.gameObject.activeSelf).Select(t => t.gameObject.name).ToArray();

    [Fact]
    public void HudShowsTheGame()
    {
        var game = LoadScene();
        var hud = View<HudGame>();
        // From level 2 the time is 600 - 20 = 580, so the slider starts full. After 60 seconds 520
        // remains, shown as 08 : 40 and as 520 / 580. A negative score shows as 0, and the level
        // shows one-based.
        game.NewGameFrom.Execute(2);
        Assert.Equal(1f, hud.TimeLeftSlider.value);
        game.Score = -5;
        Wait(60f);

        Assert.Equal("0", hud.ScoreLabel.text);
        Assert.Equal("3", hud.LevelLabel.text);
        Assert.Equal("3", hud.HeartLabel.text);
        Assert.Equal("08 : 40", hud.TimeLeftLabel.text);
        Assert.Equal(520f / 580f, hud.TimeLeftSlider.value);
        Assert.Equal("icon_pause", hud.PlayIconSprite.spriteName);

        // Turning sound off turns the button red, swaps the icon and mutes the audio.
        game.ToggleSound.Execute();
        Assert.Equal("circle_red", hud.ButtonSound.normalSprite);
        Assert.Equal("icon_sound_off", hud.SoundSprite.spriteName);
        Assert.Equal(0f, hud.AudioController.Volume);

        // A frame after hearts change, a skill button is scaled to 0 with no heart left and back
        // to 1 with one heart.
        game.HeatPoint = 0;
        Wait(1f);
        Assert.Equal(0f, hud.ShuffleButton.transform.localScale.x);
        game.HeatPoint = 1;
        Wait(1f);
        Assert.Equal(1f, hud.SuggestButton.transform.localScale.y);

        game.Paused.Execute();
        Assert.Equal("icon_play", hud.PlayIconSprite.spriteName);
        Assert.Equal("circle_red", hud.PlayButton.normalSprite);
    }

    [Fact]
    public void PopupsFollowTheGame()
    {
        var game = LoadScene();
        var popups = View<PopupsManagerView>();
        Assert.Equal(new[] { "ShadowImage", "WelcomePopup" }, OpenPopups());

        // Escape opens the quit prompt, and Play from there goes to the level picker. The picker
        // needs a frame to bind before starting level 1 closes every popup.
        Engine.RunFrame(0f, KeyCode.Escape);
        Assert.Equal(new[] { "ShadowImage", "ConfirmQuitPopup" }, OpenPopups());

        popups.OnClickedPlay();
        Assert.Equal(new[] { "ShadowImage", "PickLevelPopup" }, OpenPopups());
        Engine.RunFrame(0f);
        View<PickLevelView>().StartFromLevel1();
        Assert.Empty(OpenPopups());

        // With no heart, a skill opens nothing. With one heart, more time asks for confirmation,
        // and Play while playing pauses.
        game.HeatPoint = 0;
        popups.OnClickedSkillShuffle();
        Assert.Empty(OpenPopups());
        game.HeatPoint = 1;
        popups.OnClickedSkillMoreTime();
        Assert.Equal(new[] { "ShadowImage", "ConfirmMoreTimePopup" }, OpenPopups());

        popups.OnClickedPlay();
        Assert.Equal(new[] { "ShadowImage", "PausedPopup" }, OpenPopups());
    }

    [Fact]
    public void LevelPickerLocksLevelsPastTheBest()
    {
        // With best level index 8, buttons 0 to 8 are open and labeled one-based. Button 9 is
        // grayed, blacked out, unlabeled, locked and disabled.
        PlayerPrefs.SetInt(PreferenceIds.BEST_LEVEL_INDEX, 8);
        LoadScene();
        View<PopupsManagerView>().OnClickedPickLevels();
        var buttons = View<PickLevelView>().LevelButtons;

        var open = buttons[8];
        Assert.Equal("circle_blue", open.GetComponent<UISprite>().spriteName);
        Assert.Equal("9", open.transform.Find("LevelLabel").GetComponent<UILabel>().text);
        Assert.False(open.transform.Find("Lock").gameObject.activeSelf);
        Assert.True(open.GetComponent<UIButton>().isEnabled);

        var locked = buttons[9];
        Assert.Equal("circle_gray_large", locked.GetComponent<UISprite>().spriteName);
        Assert.Equal(Color.black, locked.transform.Find("Animal").GetComponent<UISprite>().color);
        Assert.Equal("", locked.transform.Find("LevelLabel").GetComponent<UILabel>().text);
        Assert.True(locked.transform.Find("Lock").gameObject.activeSelf);
        Assert.False(locked.GetComponent<UIButton>().isEnabled);

        Assert.Equal("35", buttons[6].transform.Find("Animal").GetComponent<UISprite>().spriteName);
        Assert.Equal("36", buttons[7].transform.Find("Animal").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void LevelUpGameOverAndHighScorePopupsShowTheirNumbers()
    {
        var game = LoadScene();
        game.NewGame.Execute();
        // Passing level index 0 shows it one-based as 1, with a one-heart bonus. The game over
        // after the next level reports score 40 and level 2, and the high-score popup then shows
        // these as the bests.
        game.Score = 40;
        game.PassedLevel.Execute();
        Engine.RunFrame(0f);
        var levelUp = View<LevelUpPopup>();
        Assert.Equal(new[] { "1", "+0", "+0", "+1" },
            new[] { levelUp.LevelCompleted, levelUp.LevelBonus, levelUp.LeftTimeBonus, levelUp.HeartPointBonus }.Select(l => l.text));

        game.NextLevel.Execute();
        game.GameOver.Execute();
        Engine.RunFrame(0f);
        Assert.Equal("40", View<GameOverView>().FinalScoreLabel.text);
        Assert.Equal("2", View<GameOverView>().FinalLevelLabel.text);

        View<PopupsManagerView>().OnClickHighScore();
        Engine.RunFrame(0f);
        Assert.Equal("40", View<HighScorePopup>().BestScoreLabel.text);
        Assert.Equal("2", View<HighScorePopup>().BestLevelLabel.text);
    }

    [Fact]
    public void TappingTwoLinkedTilesClearsThemAndDrawsTheirWay()
    {
        var game = LoadScene();
        game.NewGame.Execute();
        // Tile views sit at their board cells, so local positions find them. The first tap shows
        // the type as the sprite name and tints the tile. The second tap hides both tiles, and the
        // connector gets a child at each cell of the way, including the empty (1, 0).
        Lay(game, "1.1|232");
        GameObject Tile(int x, int y) => Engine.Objects.First(o => o.GetComponent<AnimalView>() != null
            && o.transform.localPosition.x == x && o.transform.localPosition.y == y);

        Tile(0, 0).SendMessage("OnClick");
        Assert.Equal("1", Tile(0, 0).GetComponent<UISprite>().spriteName);
        Assert.NotEqual(Color.white, Tile(0, 0).GetComponent<UISprite>().color);
        Tile(2, 0).SendMessage("OnClick");

        Assert.False(Tile(0, 0).activeSelf);
        Assert.False(Tile(2, 0).activeSelf);
        Assert.Equal(new[] { 0f, 1f, 2f }, View<ConnectorView>().transform.Select(t => t.localPosition.x));
    }

    [Fact]
    public void AskToRateShowsOnEveryTenthPopupChangeUntilRated()
    {
        var game = LoadScene();
        var askRate = View<PopupsManagerView>().AskRatePopup;
        // Counting from 2, eight HighScores changes leave the prompt hidden, and the next change,
        // the tenth in that count, opens it. After Rate, ten more changes open nothing.
        for (int change = 2; change <= 9; ++change)
            game.OpenPopup.Execute(PopupState.HighScores);
        Assert.False(askRate.gameObject.activeSelf);
        game.OpenPopup.Execute(PopupState.None);
        Assert.True(askRate.gameObject.activeSelf);

        askRate.Rate();
        for (int change = 11; change <= 20; ++change)
            game.OpenPopup.Execute(PopupState.None);
        Assert.False(askRate.gameObject.activeSelf);
    }

    [Fact]
    public void ViewportFitsItsCameraToItsCorners()
    {
        // The corners give the camera rect as screen fractions: x 100 / 1000 = 0.1, y 300 / 800 =
        // 0.375, width 400 / 1000 = 0.4 and height 400 / 800 = 0.5.
        Screen.width = 1000;
        Screen.height = 800;
        var root = new GameObject("Viewport");
        var viewport = root.AddComponent<UIViewport>();
        viewport.topLeft = new GameObject("TopLeft").transform;
        viewport.topLeft.localPosition = new Vector3(100f, 700f, 0f);
        viewport.bottomRight = new GameObject("BottomRight").transform;
        viewport.bottomRight.localPosition = new Vector3(500f, 300f, 0f);
        Engine.RunFrame(0f);

        Assert.Equal(new Rect(0.1f, 0.375f, 0.4f, 0.5f), root.GetComponent<Camera>().rect);
        Assert.Equal(0.5f, root.GetComponent<Camera>().orthographicSize);
    }
}
