using System;
using System.Collections.Generic;

public class ManagerCenter
{
    public static ManagerCenter Singleton { get; } = new ManagerCenter();

    private readonly Dictionary<Type, object> mManagers = new Dictionary<Type, object>();

    /// <summary>
    /// Finds the program's IManagerConstructor by reflection, creates it through its private
    /// constructor and lets it add the managers.
    /// </summary>
    public void Init(string methodName, bool editor)
    {
        foreach (var type in typeof(ManagerCenter).Assembly.GetTypes())
        {
            if (type.IsAbstract || !typeof(IManagerConstructor).IsAssignableFrom(type)) continue;
            var constructor = (IManagerConstructor)Activator.CreateInstance(type, true);
            constructor.Init(methodName, editor);
            return;
        }
    }

    public void Add(object manager)
    {
        mManagers[manager.GetType()] = manager;
    }

    public T Get<T>() where T : class
    {
        mManagers.TryGetValue(typeof(T), out var manager);
        return manager as T;
    }
}
