// Replacement for the uFrame MVVM framework's scene manager, views and bindings: not the real
// package, a small working one written from the callers in src/. Prefabs are not loaded: a view
// is made as a game object carrying the view class named after the prefab.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Disposables;
using UnityEngine;

public class SceneManager : MonoBehaviour
{
    public GameContainer Container => GameManager.Container;

    void Awake()
    {
        GameManager.Container = new GameContainer();
        Setup();
        Initialize();
    }

    public virtual void Setup()
    {
    }

    public virtual void Initialize()
    {
    }

    /// <summary>A model with that controller's commands and that identifier, not initialized.</summary>
    public T CreateInstanceViewModel<T>(Controller controller, string name) where T : ViewModel, new()
    {
        var viewModel = new T { Identifier = name };
        viewModel.Controller = controller;
        return viewModel;
    }
}

public abstract class ViewBase : MonoBehaviour
{
    readonly List<IDisposable> _bindings = new List<IDisposable>();
    bool _bound;

    public abstract Type ViewModelType { get; }

    public virtual string DefaultIdentifier => null;

    public ViewModel ViewModelObject { get; set; }

    public abstract ViewModel CreateModel();

    protected abstract void InitializeViewModel(ViewModel viewModel);

    public virtual void Bind()
    {
    }

    public virtual void Update()
    {
    }

    void Start()
    {
        if (ViewModelObject == null) ViewModelObject = CreateModel();
        if (!_bound)
        {
            _bound = true;
            Bind();
        }
    }

    void OnDestroy()
    {
        foreach (var binding in _bindings) binding.Dispose();
        _bindings.Clear();
    }

    internal void AddBinding(IDisposable binding) => _bindings.Add(binding);

    /// <summary>The model registered under DefaultIdentifier, else a new one from the controller.</summary>
    protected ViewModel RequestViewModel(Controller controller)
    {
        var viewModel = DefaultIdentifier == null ? null : GameManager.Container.Resolve<ViewModel>(DefaultIdentifier);
        if (viewModel == null)
        {
            viewModel = controller.Create();
            InitializeViewModel(viewModel);
        }
        return viewModel;
    }

    public void ExecuteCommand(ICommand command) => command.Execute();

    public void ExecuteCommand<T>(ICommandWith<T> command, T argument) => command.Execute(argument);

    public ViewBase InstantiateView(ViewModel viewModel)
    {
        var name = viewModel.GetType().Name;
        return InstantiateView(name.Remove(name.LastIndexOf("ViewModel")), viewModel);
    }

    /// <summary>Stands in for the prefab: an object of that name with the view class name + "View", bound at once.</summary>
    public ViewBase InstantiateView(string prefabName, ViewModel viewModel)
    {
        var go = new GameObject(prefabName);
        go.transform.parent = transform;
        var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(prefabName + "View")).First(t => t != null);
        var view = (ViewBase)go.AddComponent(type);
        view.ViewModelObject = viewModel;
        view._bound = true;
        view.Bind();
        return view;
    }
}

public static class ViewBindings
{
    public static void BindProperty<T>(ViewBase view, P<T> property, Action<T> handler, bool immediate)
    {
        if (immediate) handler(property.Value);
        view.AddBinding(property.Subscribe(handler));
    }

    /// <summary>A view for each item, under parent or the view; a removed item's view is destroyed.</summary>
    public static void BindToViewCollection<T>(ViewBase view, ModelCollection<T> collection, Func<ViewModel, ViewBase> create,
        Action<ViewBase> added, Action<ViewBase> removed, Transform parent, bool sceneFirst) where T : ViewModel
    {
        var views = new Dictionary<T, ViewBase>();
        void Add(T item)
        {
            var itemView = create(item);
            itemView.transform.parent = parent ?? view.transform;
            views[item] = itemView;
            added(itemView);
        }
        Action<NotifyCollectionChangedEventArgs> changed = args =>
        {
            foreach (T item in args.OldItems ?? new T[0])
                if (views.Remove(item, out var itemView))
                {
                    removed(itemView);
                    UnityEngine.Object.Destroy(itemView.gameObject);
                }
            foreach (T item in args.NewItems ?? new T[0])
                Add(item);
        };
        foreach (var item in collection) Add(item);
        collection.CollectionChanged += changed;
        view.AddBinding(Disposable.Create(() => collection.CollectionChanged -= changed));
    }
}
