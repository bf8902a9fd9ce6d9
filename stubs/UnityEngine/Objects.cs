// Stand-in for the Unity engine's scene objects: game objects, components and transforms, with
// only the members the scripts call plus what a host needs to build a scene. Not the engine: no
// physics and no rendering. See README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => (bool)a ? ReferenceEquals(a, b) : !(bool)b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && !this;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Marks the object; the scene drops it at the end of the frame.</summary>
        public static void Destroy(Object obj) { if (obj) Scene.doomed.Add(obj); }

        /// <summary>Clones a game object with its components and their field values.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original is Component c ? c.gameObject : (GameObject)original;
            var clone = new GameObject(source.name + "(Clone)");
            foreach (var part in source.components.Skip(1))
            {
                var copy = (Component)part.MemberwiseClone();
                copy.gameObject = clone;
                copy.Reset();
                clone.components.Add(copy);
            }
            clone.transform.rotation = rotation;
            clone.transform.position = position;
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        /// <summary>
        /// Unity's Find skips inactive objects and reads "/" as a path; here any object not
        /// destroyed matches by exact name.
        /// </summary>
        public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o && o.name == name);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public Component GetComponent(string type) => components.FirstOrDefault(p => p && p.GetType().Name == type);
        public Component GetComponent(Type type) => components.FirstOrDefault(p => p && type.IsInstanceOfType(p));
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        internal IEnumerable<MonoBehaviour> behaviours => components.OfType<MonoBehaviour>().Where(b => b);

        public Transform transform => (Transform)components[0];
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public GUIText guiText => GetComponent<GUIText>();
        public Camera camera => GetComponent<Camera>();
        public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

        /// <summary>Calls the named method, whatever its access, on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in behaviours.ToList())
                Scene.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public GUITexture guiTexture => gameObject.guiTexture;
        public GUIText guiText => gameObject.guiText;
        public Camera camera => gameObject.camera;
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal virtual void Reset() { }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal override void Reset() => started = false;
    }

    public class Transform : Component
    {
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Transform parentT;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parentT is null ? localPos : parentT.rotation * localPos + parentT.position;
            set => localPos = parentT is null ? value : parentT.rotation.Inverse * (value - parentT.position);
        }

        public Quaternion rotation
        {
            get => parentT is null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT is null ? value : parentT.rotation.Inverse * value;
        }

        public Vector3 eulerAngles => rotation.EulerAngles;
        public Vector3 localPosition { set => localPos = value; }
        public Vector3 localEulerAngles { set => localRot = Quaternion.Euler(value.x, value.y, value.z); }

        /// <summary>Re-parents and keeps the world pose.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                rotation = r;
                position = p;
            }
        }

        internal IEnumerable<Transform> Children => children;

        public void DetachChildren()
        {
            foreach (var child in children.ToList()) child.parent = null;
        }

        public void Translate(float x, float y, float z) => Translate(x, y, z, Space.Self);
        public void Translate(float x, float y, float z, Space relativeTo)
        {
            var step = new Vector3(x, y, z);
            position += relativeTo == Space.Self ? rotation * step : step;
        }

        public void Rotate(float x, float y, float z) => Rotate(x, y, z, Space.Self);
        public void Rotate(float x, float y, float z, Space relativeTo)
        {
            var turn = Quaternion.Euler(x, y, z);
            rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
        }

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Material material = new Material();
        public Vector2 pixelOffset;
        internal override void Reset() => material = new Material { color = material.color };
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class Camera : Behaviour
    {
        /// <summary>Perspective projection with a 60 degree vertical view over the screen; z is the depth.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.rotation.Inverse * (position - transform.position);
            float focal = Screen.height * 0.5f / MathF.Tan(30 * Mathf.Deg2Rad);
            return new Vector3(Screen.width * 0.5f + p.x * focal / p.z, Screen.height * 0.5f + p.y * focal / p.z, p.z);
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }
}
