/*
 * Builds the main scene's object graph. Each controller and view model sits behind a lazily
 * created property. Setup registers them all in the container, injects dependencies, then
 * initializes the game and the play service in that order. Because the game view model is created
 * through its controller's getter, reading it also creates that controller. After initialization
 * the game's table is registered by name.
 */
using UnityEngine;


/// <summary>
/// Scene manager for the main scene. It owns the game and play service view models and their controllers,
/// registers them in the container and starts the game.
/// </summary>
public class MainSceneManagerBase : SceneManager
{
    /// <summary>
    /// Backing fields stay null until the first property read, or until an injected value fills
    /// them.
    /// </summary>
    private PikachuGameViewModel _PikachuGame;

    private PikachuGameController _PikachuGameController;

    private AnimalController _AnimalController;

    private PikachuTableController _PikachuTableController;

    private MatchedWayController _MatchedWayController;

    private MyPlayServiceViewModel _MyPlayService;

    private MyPlayServiceController _MyPlayServiceController;
    public MainSceneManagerSettings _MainSceneManagerSettings = new MainSceneManagerSettings();

    /// <summary>
    /// Lazily creates the game view model through the game controller, under the same name it is
    /// registered and injected with; the setter lets injection replace it.
    /// </summary>
    [Inject("PikachuGame")]
    public virtual PikachuGameViewModel PikachuGame
    {
        get
        {
            if (_PikachuGame == null)
                _PikachuGame = CreateInstanceViewModel<PikachuGameViewModel>(PikachuGameController, "PikachuGame");
            return _PikachuGame;
        }
        set { _PikachuGame = value; }
    }

    [Inject]
    public virtual PikachuGameController PikachuGameController
    {
        // Each controller getter builds one controller on first read and gives it this manager's
        // container, then returns the same object on later reads.
        get
        {
            if (_PikachuGameController == null)
                _PikachuGameController = new PikachuGameController {Container = Container};
            return _PikachuGameController;
        }
        set { _PikachuGameController = value; }
    }

    [Inject]
    public virtual AnimalController AnimalController
    {
        get
        {
            if (_AnimalController == null)
                _AnimalController = new AnimalController {Container = Container};
            return _AnimalController;
        }
        set { _AnimalController = value; }
    }

    [Inject]
    public virtual PikachuTableController PikachuTableController
    {
        get
        {
            if (_PikachuTableController == null)
                _PikachuTableController = new PikachuTableController {Container = Container};
            return _PikachuTableController;
        }
        set { _PikachuTableController = value; }
    }

    [Inject]
    public virtual MatchedWayController MatchedWayController
    {
        get
        {
            if (_MatchedWayController == null)
                _MatchedWayController = new MatchedWayController {Container = Container};
            return _MatchedWayController;
        }
        set { _MatchedWayController = value; }
    }

    /// <summary>
    /// Created through the play service controller's getter on first read, under the same name used
    /// when registering it in Setup.
    /// </summary>
    [Inject("MyPlayService")]
    public virtual MyPlayServiceViewModel MyPlayService
    {
        get
        {
            if (_MyPlayService == null)
                _MyPlayService = CreateInstanceViewModel<MyPlayServiceViewModel>(MyPlayServiceController, "MyPlayService");
            return _MyPlayService;
        }
        set { _MyPlayService = value; }
    }

    [Inject]
    public virtual MyPlayServiceController MyPlayServiceController
    {
        get
        {
            if (_MyPlayServiceController == null)
                _MyPlayServiceController = new MyPlayServiceController {Container = Container};
            return _MyPlayServiceController;
        }
        set { _MyPlayServiceController = value; }
    }

    /// <summary>
    /// Registration reads the property getters, so any object not already injected is created here.
    /// InjectAll runs only after every object has been registered.
    /// </summary>
    public override void Setup()
    {
        base.Setup();
        Container.RegisterViewModel<PikachuGameViewModel>(PikachuGame, "PikachuGame");
        Container.RegisterController(PikachuGameController);
        Container.RegisterController(AnimalController);
        Container.RegisterController(PikachuTableController);
        Container.RegisterController(MatchedWayController);
        Container.RegisterViewModel<MyPlayServiceViewModel>(MyPlayService, "MyPlayService");
        Container.RegisterController(MyPlayServiceController);
        Container.InjectAll();

        // Runs once all controllers have been injected.
        PikachuGameController.Initialize(PikachuGame);
        // The table views find the game's own table under this name.
        Container.RegisterViewModel<PikachuTableViewModel>(PikachuGame.Table, "PikachuTable");
        // Cast so that Initialize(ViewModel) runs InitializeMyPlayService; the typed overload is
        // a separate, empty command.
        MyPlayServiceController.Initialize((ViewModel)MyPlayService);
    }

    /// <summary>
    /// Adds nothing to the base initialization.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
    }
}
