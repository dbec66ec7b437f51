// Replacement for the uFrame MVVM framework's models, commands, controllers and container: not
// the real package, a small working one written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Subjects;
using System.Reflection;

public class DiagramInfoAttribute : Attribute
{
    public DiagramInfoAttribute(string diagram)
    {
    }
}

public class UFToggleGroupAttribute : Attribute
{
    public UFToggleGroupAttribute(string group)
    {
    }
}

public class UFRequireInstanceMethodAttribute : Attribute
{
    public UFRequireInstanceMethodAttribute(string method)
    {
    }
}

public class UFGroupAttribute : Attribute
{
    public UFGroupAttribute(string group)
    {
    }
}

/// <summary>Marks a property that the container sets: by name when one is given, else by type.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
    public readonly string Name;

    public InjectAttribute(string name = null)
    {
        Name = name;
    }
}

/// <summary>A model property; its observers hear every set, same value or not.</summary>
public class P<T> : IObservable<T>
{
    readonly Subject<T> _changes = new Subject<T>();
    T _value;

    public P(ViewModel owner, string name)
    {
    }

    public T Value
    {
        get { return _value; }
        set
        {
            _value = value;
            _changes.OnNext(value);
        }
    }

    public IDisposable Subscribe(IObserver<T> observer) => _changes.Subscribe(observer);
}

/// <summary>A model list that tells what was added and removed; Clear tells a removal of all.</summary>
public class ModelCollection<T> : IEnumerable<T>
{
    readonly List<T> _items = new List<T>();

    public event Action<NotifyCollectionChangedEventArgs> CollectionChanged;

    public ModelCollection(ViewModel owner, string name)
    {
    }

    public int Count => _items.Count;

    public T this[int index] => _items[index];

    public void Add(T item)
    {
        _items.Add(item);
        CollectionChanged?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, _items.Count - 1));
    }

    public bool Remove(T item)
    {
        int index = _items.IndexOf(item);
        if (index < 0) return false;
        _items.RemoveAt(index);
        CollectionChanged?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        return true;
    }

    public void Clear()
    {
        var removed = _items.ToList();
        _items.Clear();
        if (removed.Count > 0)
            CollectionChanged?.Invoke(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (IList)removed));
    }

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

public interface ICommand
{
    void Execute();
}

public interface ICommandWith<TArgument>
{
    void Execute(TArgument argument);
}

public class CommandWithSender<TSender> : ICommand
{
    readonly TSender _sender;
    readonly Action<TSender> _action;

    public CommandWithSender(TSender sender, Action<TSender> action)
    {
        _sender = sender;
        _action = action;
    }

    public void Execute() => _action(_sender);
}

public class CommandWithSenderAndArgument<TSender, TArgument> : ICommandWith<TArgument>
{
    readonly TSender _sender;
    readonly Action<TSender, TArgument> _action;

    public CommandWithSenderAndArgument(TSender sender, Action<TSender, TArgument> action)
    {
        _sender = sender;
        _action = action;
    }

    public void Execute(TArgument argument) => _action(_sender, argument);
}

public interface ISerializerStream
{
    void SerializeBool(string name, bool value);
    void SerializeInt(string name, int value);
    void SerializeString(string name, string value);
    bool DeserializeBool(string name);
    int DeserializeInt(string name);
    string DeserializeString(string name);
}

public class ViewModelPropertyInfo
{
    public ViewModelPropertyInfo(object property, bool isElementProperty, bool isCollectionProperty, bool isEnum, bool isComputed)
    {
    }
}

public class ViewModelCommandInfo
{
    public ViewModelCommandInfo(string name, object command)
    {
    }

    public Type ParameterType { get; set; }
}

public class ViewModel
{
    Controller _controller;

    public ViewModel()
    {
        Bind();
    }

    public ViewModel(Controller controller, bool initialize = true) : this()
    {
        Controller = controller;
        if (initialize) controller.Initialize(this);
    }

    /// <summary>Setting it wires the model's commands to that controller.</summary>
    public Controller Controller
    {
        get { return _controller; }
        set
        {
            _controller = value;
            WireCommands(value);
        }
    }

    public string Identifier { get; set; }

    public virtual void Bind()
    {
    }

    public virtual void Unbind()
    {
    }

    public virtual void Write(ISerializerStream stream)
    {
    }

    public virtual void Read(ISerializerStream stream)
    {
    }

    protected virtual void WireCommands(Controller controller)
    {
    }

    protected virtual void FillProperties(List<ViewModelPropertyInfo> list)
    {
    }

    protected virtual void FillCommands(List<ViewModelCommandInfo> list)
    {
    }
}

public abstract class Controller
{
    public GameContainer Container { get; set; }

    /// <summary>Makes a model that its constructor has already initialized.</summary>
    public abstract ViewModel CreateEmpty();

    public ViewModel Create() => CreateEmpty();

    public abstract void Initialize(ViewModel viewModel);

    public void ExecuteCommand(ICommand command) => command.Execute();

    public void ExecuteCommand<T>(ICommandWith<T> command, T argument) => command.Execute(argument);
}

public class GameContainer
{
    readonly List<(string Name, object Instance)> _instances = new List<(string, object)>();

    public void RegisterViewModel<T>(T viewModel, string name) where T : ViewModel => _instances.Add((name, viewModel));

    public void RegisterController(Controller controller) => _instances.Add((null, controller));

    /// <summary>The last one registered of that type, and of that name when one is given.</summary>
    public T Resolve<T>(string name = null) where T : class => (T)Resolve(typeof(T), name);

    object Resolve(Type type, string name) =>
        _instances.LastOrDefault(i => (name == null || i.Name == name) && type.IsInstanceOfType(i.Instance)).Instance;

    public void InjectAll()
    {
        foreach (var instance in _instances.Select(i => i.Instance).ToList())
            foreach (var property in instance.GetType().GetProperties().Where(p => p.CanWrite))
            {
                var inject = property.GetCustomAttribute<InjectAttribute>();
                var value = inject == null ? null : Resolve(property.PropertyType, inject.Name);
                if (value != null) property.SetValue(instance, value);
            }
    }
}

public static class GameManager
{
    public static GameContainer Container { get; set; }
}
