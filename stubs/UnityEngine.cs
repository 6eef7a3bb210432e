// Stand-in for the Unity engine: only the members that the scripts use.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }
    public class GameObject { }

    /// <summary>
    /// Unlike Unity, where unscaledDeltaTime is a read-only property filled in by the engine, this
    /// is a plain writable field.
    /// </summary>
    public static class Time
    {
        // Set by the host each frame.
        public static float unscaledDeltaTime;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, where Unity's console would show it; one test reads standard
        /// error.
        /// </summary>
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;
        public void AddListener(Action call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }

    public class UnityEvent<T>
    {
        Action<T> listeners;
        public void AddListener(Action<T> call) => listeners += call;
        public void Invoke(T value) => listeners?.Invoke(value);
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Button
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Slider
    {
        public float minValue, maxValue;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        // Kept within minValue..maxValue; listeners hear only a real change.
        public float value
        {
            get => current;
            set
            {
                value = Mathf.Clamp(value, minValue, maxValue);
                if (value != current)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
