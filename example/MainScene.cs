// The engine's part: loads the main scene as Unity would, with the objects, components and field
// values the scene sets, under an inactive root made active at the end. It holds no game rule.
using System.Collections.Generic;
using UnityEngine;

public static class MainScene
{
    /// <summary>The level button that calls each picker method, as the scene wires its clicks.</summary>
    public static readonly Dictionary<string, UIButton> LevelButtons = new Dictionary<string, UIButton>();

    /// <summary>
    /// Every object is built and every field assigned while the root is inactive. Unity holds back
    /// Awake and OnEnable on the new components until the root is turned on at the end, when all
    /// the references they read are in place.
    /// </summary>
    public static GameObject Load()
    {
        var root = new GameObject("MainScene");
        root.SetActive(false);
        Child(root, "SceneManager").AddComponent<MainSceneManagerBase>();

        var hud = Child<HudGame>(root, "HudGame");
        hud.AudioController = Child<AudioController>(hud.gameObject, "AudioController");
        hud.ButtonSound = Child<UIButton>(hud.gameObject, "ButtonSound");
        hud.SoundSprite = Child<UISprite>(hud.gameObject, "SoundSprite");
        hud.PlayButton = Child<UIButton>(hud.gameObject, "PlayButton");
        hud.PlayIconSprite = Child<UISprite>(hud.gameObject, "PlayIconSprite");
        hud.ScoreLabel = Child<UILabel>(hud.gameObject, "ScoreLabel");
        hud.LevelLabel = Child<UILabel>(hud.gameObject, "LevelLabel");
        hud.HeartLabel = Child<UILabel>(hud.gameObject, "HeartLabel");
        hud.TimeLeftLabel = Child<UILabel>(hud.gameObject, "TimeLeftLabel");
        hud.TimeLeftSlider = Child<UISlider>(hud.gameObject, "TimeLeftSlider");
        // These three stay plain objects with no component, and the HUD takes them as GameObjects.
        hud.SuggestButton = Child(hud.gameObject, "SuggestButton");
        hud.ShuffleButton = Child(hud.gameObject, "ShuffleButton");
        hud.MoreTimeButton = Child(hud.gameObject, "MoreTimeButton");

        var table = Child<TableView>(root, "Table");
        table.Container = Child(table.gameObject, "Container");
        // _AnimalsContainer is the transform of that same Container object, not a separate child.
        table._AnimalsContainer = table.Container.transform;
        Child<ConnectorView>(root, "Connector");

        var popups = Child<PopupsManagerView>(root, "Popups");
        // Popup returns each object inactive, so popups stay hidden after the root turns on. The
        // shadow is built the same way.
        popups.ShadowImage = Popup(popups, "ShadowImage");
        popups.WelcomePopup = Popup(popups, "WelcomePopup");
        popups.LevelUpPopup = Popup(popups, "LevelUpPopup");
        // The view component sits on the popup object itself, and its labels are direct children
        // of it. The game-over and high-score popups follow the same layout.
        var levelUp = popups.LevelUpPopup.AddComponent<LevelUpPopup>();
        levelUp.LevelCompleted = Child<UILabel>(popups.LevelUpPopup, "LevelCompleted");
        levelUp.LevelBonus = Child<UILabel>(popups.LevelUpPopup, "LevelBonus");
        levelUp.LeftTimeBonus = Child<UILabel>(popups.LevelUpPopup, "LeftTimeBonus");
        levelUp.HeartPointBonus = Child<UILabel>(popups.LevelUpPopup, "HeartPointBonus");
        popups.GameOverPopup = Popup(popups, "GameOverPopup");
        var gameOver = popups.GameOverPopup.AddComponent<GameOverView>();
        gameOver.FinalScoreLabel = Child<UILabel>(popups.GameOverPopup, "FinalScoreLabel");
        gameOver.FinalLevelLabel = Child<UILabel>(popups.GameOverPopup, "FinalLevelLabel");
        popups.PausedPopup = Popup(popups, "PausedPopup");
        popups.ConfirmQuitPopup = Popup(popups, "ConfirmQuitPopup");
        popups.HighScorePopup = Popup(popups, "HighScorePopup");
        var highScore = popups.HighScorePopup.AddComponent<HighScorePopup>();
        highScore.BestScoreLabel = Child<UILabel>(popups.HighScorePopup, "BestScoreLabel");
        highScore.BestLevelLabel = Child<UILabel>(popups.HighScorePopup, "BestLevelLabel");
        popups.HelpPopup = Popup(popups, "HelpPopup");
        popups.ConfirmShufflePopup = Popup(popups, "ConfirmShufflePopup");
        popups.ConfirmSuggestPopup = Popup(popups, "ConfirmSuggestPopup");
        popups.ConfirmMoreTimePopup = Popup(popups, "ConfirmMoreTimePopup");
        popups.PickLevelPopup = Popup(popups, "PickLevelPopup");
        var pickLevel = popups.PickLevelPopup.AddComponent<PickLevelView>();
        // There is one button for each of the 49 levels Configs.LEVELS holds. For i = 0 the child
        // is named "Level1" and its click key is "StartFromLevel1".
        pickLevel.LevelButtons = new GameObject[49];
        for (int i = 0; i < pickLevel.LevelButtons.Length; ++i)
        {
            var button = pickLevel.LevelButtons[i] = Child(popups.PickLevelPopup, "Level" + (i + 1));
            button.AddComponent<UISprite>();
            LevelButtons["StartFromLevel" + (i + 1)] = button.AddComponent<UIButton>();
            // Each button carries its own UISprite and UIButton, with an animal sprite, a label
            // and a plain Lock object under it.
            Child<UISprite>(button, "Animal");
            Child<UILabel>(button, "LevelLabel");
            Child(button, "Lock");
        }
        popups.AskRatePopup = Popup(popups, "AskRatePopup").AddComponent<AskRatePopup>();
        // AskRatePopup.Rate opens this address and then records the player as having rated.
        popups.AskRatePopup.StoreUrl = "store://rate";

        root.SetActive(true);
        return root;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>
    /// Returns the added component rather than the new object, so callers reach the object through
    /// its gameObject.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component => Child(parent, name).AddComponent<T>();

    /// <summary>A popup with a blank background: its art is missing.</summary>
    static GameObject Popup(Component manager, string name)
    {
        // The popup's own active flag is left false, so it stays hidden when the root activates,
        // until something shows it.
        var popup = Child<UISprite>(manager.gameObject, name).gameObject;
        popup.SetActive(false);
        return popup;
    }
}
