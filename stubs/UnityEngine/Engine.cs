// Stand-in for the Unity engine's player loop, Time and coroutines. Each frame is 0.02 s of game
// time: Start once, then FixedUpdate, then Update on the scripts of active objects, then the
// coroutines whose wait is over, then the destroys that fall due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static int frame;

        /// <summary>Game time in seconds, frame by frame.</summary>
        public static double time => frame * (double)Time.deltaTime;

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
            {
                Step();
            }
        }

        public static void Step()
        {
            frame++;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, "FixedUpdate");
            }
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, "Update");
            }
            foreach (var entry in routines.Where(r => Due(r.at)).ToList())
            {
                routines.Remove(entry);
                Resume(entry.owner, entry.routine);
            }
            foreach (var entry in destroys.Where(d => Due(d.at)).ToList())
            {
                destroys.Remove(entry);
                if (entry.target is GameObject gameObject)
                {
                    gameObject.Remove();
                }
                else if (entry.target is Component component)
                {
                    component.gameObject.components.Remove(component);
                }
            }
        }

        static bool Due(double at)
        {
            return time >= at - 1e-6;
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Calls a message (Start, Update, OnTriggerEnter ...) that the script declares, private or not.</summary>
        internal static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && !script.gameObject.destroyed)
            {
                method.Invoke(script, args);
            }
        }

        /// <summary>Runs a coroutine to its next yield and queues it; a destroyed owner stops it.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.destroyed && routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                routines.Add((owner, routine, time + wait));
            }
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
