// A small working replacement for the MVVM framework that src/RPGGunViewView-Base.cs is generated
// for. No registry serves it, so it is written from the callers in src/, with only the members
// they call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

/// <summary>
/// The base of the inspector attributes below: each keeps the name it is given.
/// </summary>
public abstract class UFNamedAttribute : Attribute
{
    protected UFNamedAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; private set; }
}

public class UFGroupAttribute : UFNamedAttribute
{
    public UFGroupAttribute(string name) : base(name)
    {
    }
}

public class UFToggleGroupAttribute : UFNamedAttribute
{
    public UFToggleGroupAttribute(string name) : base(name)
    {
    }
}

public class UFRequireInstanceMethodAttribute : UFNamedAttribute
{
    public UFRequireInstanceMethodAttribute(string name) : base(name)
    {
    }
}

public class ViewModel
{
}

/// <summary>
/// An observable value: each set tells the subscribers the value it held before and the new one.
/// </summary>
public class P<T>
{
    private T _value;

    public event Action<T, T> ValueChanged;

    public T Value
    {
        get
        {
            return _value;
        }
        set
        {
            T previous = _value;
            _value = value;
            if (ValueChanged != null)
            {
                ValueChanged(previous, value);
            }
        }
    }
}

/// <summary>
/// A list that tells its subscribers of each item added and each item removed.
/// </summary>
public class ModelCollection<T> : Collection<T>
{
    public event Action<T> Added;

    public event Action<T> Removed;

    protected override void InsertItem(int index, T item)
    {
        base.InsertItem(index, item);
        if (Added != null)
        {
            Added(item);
        }
    }

    protected override void RemoveItem(int index)
    {
        T item = this[index];
        base.RemoveItem(index);
        if (Removed != null)
        {
            Removed(item);
        }
    }

    protected override void SetItem(int index, T item)
    {
        RemoveItem(index);
        InsertItem(index, item);
    }

    protected override void ClearItems()
    {
        while (Count > 0)
        {
            RemoveItem(Count - 1);
        }
    }
}

public class Command
{
    public event Action Executed;

    public void Execute()
    {
        if (Executed != null)
        {
            Executed();
        }
    }
}

public abstract class Controller
{
    /// <summary>
    /// Makes a new view model of this controller's kind.
    /// </summary>
    public abstract ViewModel CreateViewModel();
}

public class GameContainer
{
    private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

    public void RegisterInstance<T>(T instance)
    {
        _instances[typeof(T)] = instance;
    }

    /// <summary>
    /// Gives what was registered under T, or null where nothing was.
    /// </summary>
    public T Resolve<T>() where T : class
    {
        object instance;
        return _instances.TryGetValue(typeof(T), out instance) ? (T)instance : null;
    }
}

public static class GameManager
{
    public static GameContainer Container { get; } = new GameContainer();
}

public class ViewBase : MonoBehaviour
{
    public ViewModel ViewModelObject { get; set; }

    public virtual ViewModel CreateModel()
    {
        return null;
    }

    public virtual void Bind()
    {
    }

    public ViewModel RequestViewModel(Controller controller)
    {
        return controller.CreateViewModel();
    }

    /// <summary>
    /// Stands in for instantiating the item's prefab, an engine asset: a blank view that holds the
    /// model, bound.
    /// </summary>
    public ViewBase InstantiateView(ViewModel model)
    {
        ViewBase view = new ViewBase();
        view.ViewModelObject = model;
        view.Bind();
        return view;
    }

    /// <summary>
    /// The message the host sends. A view that holds no model yet takes CreateModel's.
    /// </summary>
    public void Start()
    {
        if (ViewModelObject == null)
        {
            ViewModelObject = CreateModel();
        }

        Bind();
    }
}

public static class ViewBindings
{
    /// <summary>
    /// Runs changed with the current value at once, then on each set; with onlyWhenChanged, a set
    /// to the value the property already holds runs nothing.
    /// </summary>
    public static void BindProperty<T>(ViewBase view, P<T> property, Action<T> changed, bool onlyWhenChanged)
    {
        property.ValueChanged += (previous, value) =>
        {
            if (!onlyWhenChanged || !EqualityComparer<T>.Default.Equals(previous, value))
            {
                changed(value);
            }
        };
        changed(property.Value);
    }

    /// <summary>
    /// Gives each item, there now or added later, the view that createView makes, placed under
    /// parent, then runs added with it; a removed item's view goes to removed and leaves parent.
    /// With sceneFirst, the views already under parent come first: their models join the
    /// collection and keep those views.
    /// </summary>
    public static void BindToViewCollection<T>(ViewBase view, ModelCollection<T> collection, Func<ViewModel, ViewBase> createView, Action<ViewBase> added, Action<ViewBase> removed, Transform parent, bool sceneFirst) where T : ViewModel
    {
        Dictionary<T, ViewBase> views = new Dictionary<T, ViewBase>();
        List<T> existing = new List<T>(collection);
        Action<T> add = (item) =>
        {
            ViewBase itemView;
            if (!views.TryGetValue(item, out itemView))
            {
                itemView = createView(item);
                views[item] = itemView;
                if (parent != null)
                {
                    itemView.transform.SetParent(parent);
                }
            }

            added(itemView);
        };
        collection.Added += add;
        collection.Removed += (item) =>
        {
            ViewBase itemView;
            if (views.Remove(item, out itemView))
            {
                removed(itemView);
                itemView.transform.SetParent(null);
            }
        };

        if (sceneFirst && parent != null)
        {
            foreach (Transform child in parent.children)
            {
                ViewBase childView = child.behaviour as ViewBase;
                if (childView != null && childView.ViewModelObject is T model)
                {
                    views[model] = childView;
                    collection.Add(model);
                }
            }
        }

        foreach (T item in existing)
        {
            add(item);
        }
    }

    /// <summary>
    /// Runs executed after each Execute of command.
    /// </summary>
    public static void BindCommandExecuted(ViewBase view, Command command, Action executed)
    {
        command.Executed += executed;
    }
}

namespace Invert.StateMachine
{
    public class State
    {
    }
}
