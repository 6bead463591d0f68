// A stand-in for the parts of Unity that the game's scripts call, not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static readonly Vector3 forward = new Vector3(0, 0, 1), up = new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }
    public struct Quaternion { public static Quaternion identity; }
    public struct Color { }
    public struct Rect { public Rect(float x, float y, float width, float height) { } }
    public static class Screen { public const int width = 800, height = 600; }

    public class Object
    {
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var types = ((Component)original).gameObject.components.Select(c => c.GetType());
            // Unity's Instantiate copies the original's field values. This stub instead builds
            // fresh components of the same types with default fields, and it ignores the rotation.
            var transform = (Transform)new GameObject(types.ToArray()).components[0];
            transform.position = position;
            return transform.GetComponent(original.GetType());
        }
    }
    public class GameObject : Object
    {
        public List<Component> components;
        public GameObject(params Type[] types)
        {
            components = types.Prepend(typeof(Transform)).Distinct().Select(t => (Component)Activator.CreateInstance(t)).ToList();
            components.ForEach(c => c.gameObject = this);
        }
    }
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => (Transform)GetComponent(typeof(Transform));
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in gameObject.components)
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(c, value == null ? null : new[] { value });
        }
    }
    public class Transform : Component
    {
        public Vector3 position;
        float heading;
        public void Rotate(float x, float y, float z) => heading += y;
        public Vector3 TransformDirection(Vector3 v)
        {
            float angle = heading * MathF.PI / 180, sin = MathF.Sin(angle), cos = MathF.Cos(angle);
            return new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
        }
    }
    public class Behaviour : Component { }
    public class MonoBehaviour : Behaviour { }
    public class Animation : Behaviour { }
    public class Collider : Component { }
    public class CharacterController : Collider
    {
        public void SimpleMove(Vector3 speed)
        {
            // Unity's SimpleMove scales by real frame time and applies gravity. This stub adds a
            // fixed 1/60 of the speed to x and z and never changes y.
            transform.position.x += speed.x / 60;
            transform.position.z += speed.z / 60;
        }
    }
    public class AudioSource : Behaviour
    {
        public int plays;
        public void Play() => plays++;
    }
    public static class Input
    {
        public static ICollection<string> held = [], pressed = [];
        static int Key(string key) => held.Contains(key) ? 1 : 0;
        /// <summary>
        /// Gives -1, 0 or 1 at once, without the smoothing Unity applies to keyboard axes.
        /// </summary>
        public static float GetAxis(string axisName) =>
            axisName == "Horizontal" ? Key("right") - Key("left") : Key("up") - Key("down");
        public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && pressed.Contains("space");
    }
    public static class GUI
    {
        public static void Box(Rect position, string text) => Console.WriteLine(text);
    }
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
