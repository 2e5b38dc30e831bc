// Stand-in for the Unity engine, which does not run here: only what the scripts call, and the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public struct Vector2 {
        public float x, y;

        public static implicit operator Vector2(Vector3 v) {
            return new Vector2 { x = v.x, y = v.y };
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Color {
        public float r, g, b, a;
    }

    public static class Time {
        /// <summary>
        /// Unity's Time.deltaTime is a read-only property; here it is a writable field that Frame
        /// sets.
        /// </summary>
        public static float deltaTime;
    }

    public static class Random {
        private static System.Random random = new System.Random();

        /// <summary>
        /// Unity's float Range includes max; NextDouble stays below 1, so this never returns max.
        /// </summary>
        public static float Range(float min, float max) {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public class Transform {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Component {
        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
    }

    public class SpriteRenderer : Component {
        public Color color;
    }

    public class GameObject {
        /// <summary>
        /// Unity can destroy components; nothing here removes one, so each ever added keeps getting
        /// Update.
        /// </summary>
        private static List<Component> components = new List<Component>(), unstarted = new List<Component>();

        public Transform transform = new Transform();

        // Unity calls Awake at once, and Awake, Start and Update by name, private or public.
        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            unstarted.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() {
            return components.Where(c => c.gameObject == this).OfType<T>().FirstOrDefault();
        }

        public static void Frame(float deltaTime) {
            Time.deltaTime = deltaTime;
            foreach (Component component in unstarted) {
                Call(component, "Start");
            }
            unstarted.Clear();
            foreach (Component component in components) {
                Call(component, "Update");
            }
        }

        private static void Call(Component component, string name) {
            MethodInfo method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) {
                method.Invoke(component, null);
            }
        }
    }
}
