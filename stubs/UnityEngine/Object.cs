// Stands in for the Unity engine: its objects, components and the messages it sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// A copy of the component, its fields and all, on a new GameObject.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            Component source = (Component)original;
            // Unity clones the whole GameObject with all its components and returns the copy of
            // this one; this stub copies only this component, shallowly, onto a bare GameObject.
            return new GameObject(source.gameObject.name + "(Clone)").attach(source.copy());
        }

        /// <summary>
        /// Nothing to do: no scene is ever unloaded here.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public string name;

        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
        }

        /// <summary>
        /// Unity sends Start before the component's first frame, but this stub never sends it, so
        /// callers send Start themselves.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)attach((Component)Activator.CreateInstance(typeof(T), true));
        }

        internal Component attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            component.send("Awake");
            if (activeSelf)
                component.enable();
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            foreach (Component component in components.ToArray())
            {
                if (value)
                    component.enable();
                else if (component.enabled)
                {
                    component.enabled = false;
                    component.send("OnDisable");
                }
            }
        }

        /// <summary>
        /// Unity logs an error when no component has the method; here nothing happens.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
                component.send(methodName);
        }
    }

    public class Component : Object
    {
        internal bool enabled;

        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal void enable()
        {
            enabled = true;
            send("OnEnable");
        }

        internal Component copy()
        {
            Component component = (Component)MemberwiseClone();
            component.enabled = false;
            return component;
        }

        internal void send(string methodName)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
