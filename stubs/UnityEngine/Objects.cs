// Stand-in for the game engine's object model (not the engine): objects, components, scripts,
// transforms, the camera, animation and sound, with only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject is destroyed; a component passed here is ignored, whereas Unity
        /// removes that component from its object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
                Player.Destroy(go);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            if (obj is GameObject go)
                go.keep = true;
        }

        /// <summary>A copy of the GameObject with its components' field values.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here and its children are left out; Unity also
            // accepts a component and copies the whole hierarchy.
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.activeSelf = source.activeSelf;
            copy.transform.position = source.transform.position;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                copy.AddComponent(component.GetType(), c =>
                {
                    for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
                        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            field.SetValue(c, field.GetValue(component));
                });
            }
            return copy as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started, enabledNow;

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => Player.StartRoutine(this, routine, null);

        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.Log("Error: Coroutine '" + methodName + "' couldn't be started!");
                return;
            }
            Player.StartRoutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName) => Player.StopRoutines(this, methodName);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, isDestroyed;
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.Added(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            if (!value)
                Player.Disable(this);
            activeSelf = value;
            if (value && !Player.Building)
                foreach (MonoBehaviour behaviour in Hierarchy().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                    Player.Wake(behaviour);
        }

        internal IEnumerable<GameObject> Hierarchy() =>
            new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Hierarchy()));

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type) => AddComponent(type, null);

        internal Component AddComponent(Type type, Action<Component> fill)
        {
            Component component = (Component)Activator.CreateInstance(type);
            fill?.Invoke(component);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            Player.Added(component);
            return component;
        }

        public static GameObject Find(string name) =>
            Player.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        /// <summary>
        /// A plain field: children keep their own position when the parent moves, unlike Unity,
        /// where they follow it.
        /// </summary>
        public Vector3 position;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect => (float)Screen.width / Screen.height;

        /// <summary>
        /// Any camera on an active object counts here; Unity picks the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => Player.objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>The orthographic mapping of a screen point around the camera's position.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 at = transform.position;
            return new Vector3(at.x + (point.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
                at.y + (point.y / Screen.height - 0.5f) * 2 * orthographicSize, at.z + point.z);
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Does nothing here; Unity plays the named state.
        /// </summary>
        public void Play(string stateName)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        /// <summary>
        /// Never acted on: a source here does not start playing on waking as it does in Unity.
        /// </summary>
        public bool playOnAwake = true;
        public Audio.AudioMixerGroup outputAudioMixerGroup;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }

    public class AudioMixerSnapshot : Object
    {
        public static AudioMixerSnapshot current;
        /// <summary>
        /// Switches at once and ignores timeToReach; Unity blends to the snapshot over that time.
        /// </summary>
        public void TransitionTo(float timeToReach) => current = this;
    }
}

namespace UnityEngine.Networking
{
}

namespace UnityEngine.EventSystems
{
}
