// Stand-in for the Unity engine's UI part: UnityEngine.Events (UnityEvent, UnityAction).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<System.Delegate> listeners = new List<System.Delegate>();

        // The calls a prefab wires in the inspector: a method of a component, with an optional
        // argument. Unlike listeners added at run time, Instantiate keeps them, re-pointed to the copy.
        internal readonly List<KeyValuePair<Object, System.Reflection.MethodInfo>> persistent = new List<KeyValuePair<Object, System.Reflection.MethodInfo>>();
        internal readonly List<object[]> persistentArgs = new List<object[]>();

        // A call with no argument of its own takes the event's (a dynamic call).
        internal void InvokePersistent(params object[] dynamicArgs)
        {
            for (int i = 0; i < persistent.Count; i++)
                if (persistent[i].Key != null)
                    persistent[i].Value.Invoke(persistent[i].Key, persistentArgs[i] ?? dynamicArgs);
        }

        // Listeners may add listeners while being called: call a copy.
        internal System.Delegate[] Current()
        {
            return listeners.ToArray();
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            InvokePersistent();
            foreach (var d in Current())
                ((UnityAction)d)();
        }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            InvokePersistent(arg0);
            foreach (var d in Current())
                ((UnityAction<T0>)d)(arg0);
        }
    }
}
