// Part of the stand-in for the Unity engine: the player's side, which the example and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double resumeAt;
        }

        internal static string[] scenes = new string[0];
        static Action<string> builder;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> coroutines = new List<Routine>();
        internal static Touch[] touches = new Touch[0];
        internal static double now;
        internal static int frameCount;
        internal static int pending = -1;

        /// <summary>The loaded scene's objects.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Set once a script has called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>The build's scene list, and what builds the objects of a scene by its name.</summary>
        public static void SetScenes(string[] names, Action<string> build)
        {
            scenes = names;
            builder = build;
        }

        /// <summary>The touches that the next frame sees.</summary>
        public static void SetTouches(params Touch[] next) => touches = next;

        /// <summary>
        /// Advances Time.time, calls Start on scripts that have not started, then Update, resumes
        /// the coroutines that are due, and finishes a pending scene load.
        /// </summary>
        public static void Frame(float seconds)
        {
            now += seconds;
            frameCount++;
            foreach (var script in Scripts().Where(script => !script.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in Scripts()) Call(script, "Update");
            foreach (var routine in coroutines.ToArray())
                if (coroutines.Contains(routine) && routine.frame < frameCount && now >= routine.resumeAt) Step(routine);
            touches = new Touch[0];
            if (pending >= 0) Load();
        }

        /// <summary>The entering object's collider enters the trigger of the other object.</summary>
        public static void Enter(GameObject entering, GameObject trigger)
        {
            var collider = entering.GetComponent<Collider>();
            var body = entering.GetComponent<Rigidbody>();
            if (collider == null || trigger.GetComponent<Collider>() == null || body == null || !body.detectCollisions
                || !entering.activeSelf || !trigger.activeSelf) return;
            foreach (var script in trigger.components.OfType<MonoBehaviour>().ToArray()) Call(script, "OnTriggerEnter", collider);
        }

        /// <summary>
        /// Calls a public method of a script in the loaded scene, with no argument or one string,
        /// as a UI Button's On Click does. False when no script has it.
        /// </summary>
        public static bool Press(string method, string argument = null)
        {
            var arguments = argument == null ? new object[0] : new object[] { argument };
            var script = Scripts().FirstOrDefault(candidate => candidate.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)?.GetParameters().Length == arguments.Length);
            if (script != null) Call(script, method, arguments);
            return script != null;
        }

        internal static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                coroutines.Remove(routine);
                return;
            }
            routine.frame = frameCount;
            routine.resumeAt = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            if (!coroutines.Contains(routine)) coroutines.Add(routine);
        }

        /// <summary>The old scene's objects and coroutines go; the new ones are built, then awoken.</summary>
        static void Load()
        {
            Application.loadedLevel = pending;
            Application.loadedLevelName = scenes[pending];
            pending = -1;
            coroutines.Clear();
            objects = new List<GameObject>();
            builder(Application.loadedLevelName);
            foreach (var script in Scripts()) Call(script, "Awake");
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.ToArray().Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>());

        /// <summary>Calls a script's method by name, private ones too; an exception is logged, as the engine does.</summary>
        static void Call(MonoBehaviour script, string method, params object[] arguments)
        {
            try
            {
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
