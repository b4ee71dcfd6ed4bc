// Stand-in for the Unity engine, not the engine: only the members EffectsHandler and its start call,
// with a simulated clock in place of the engine's frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; }

        /// <summary>
        /// A new object starts inactive here; in Unity a new GameObject starts active.
        /// </summary>
        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Unity's SetActive prints nothing; the tests read this output.
            Console.WriteLine($"{Time.time}s: {name} {(value ? "on" : "off")}");
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);   //max excluded.
    }

    public static class Time
    {
        private record Call(float due, long order, MonoBehaviour target, string methodName, float repeatRate);
        private static readonly List<Call> pending = new List<Call>();
        private static long count;

        public static float time { get; private set; }

        internal static void Schedule(MonoBehaviour target, string methodName, float delay, float repeatRate) =>
            pending.Add(new Call(time + delay, count++, target, methodName, repeatRate));

        internal static void Cancel(MonoBehaviour target, string methodName) =>
            pending.RemoveAll(c => c.target == target && (methodName == null || c.methodName == methodName));

        /// <summary>
        /// Runs each call that falls due within the next seconds, in the order of its due time, then of its scheduling.
        /// </summary>
        public static void Advance(float seconds)
        {
            float end = time + seconds;
            Call next;
            while ((next = pending.Where(c => c.due <= end).OrderBy(c => c.due).ThenBy(c => c.order).FirstOrDefault()) != null)
            {
                pending.Remove(next);
                time = next.due;
                if (next.repeatRate > 0)                                    //Scheduled before the call, so the call can cancel it.
                    Schedule(next.target, next.methodName, next.repeatRate, next.repeatRate);
                next.target.SendMessage(next.methodName);
            }
            time = end;
        }
    }

    public class MonoBehaviour
    {
        public void Invoke(string methodName, float time) => Time.Schedule(this, methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Time.Schedule(this, methodName, time, repeatRate);
        public void CancelInvoke() => Time.Cancel(this, null);
        public void CancelInvoke(string methodName) => Time.Cancel(this, methodName);

        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }
}
