// Stand-in for the Unity engine's player: the scenes that the start registers, the player loop,
// the typed device (one command a line) and the text screen.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        internal sealed class Invocation
        {
            public readonly MonoBehaviour target;
            public readonly string method;
            public float time;
            public readonly float repeat;

            public Invocation(MonoBehaviour target, string method, float time, float repeat)
            {
                this.target = target;
                this.method = method;
                this.time = time;
                this.repeat = repeat;
            }
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public object waitingFor;
            public int frame;
        }

        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static readonly List<string> console = new List<string>();
        private static int frameCount;
        private static bool sceneLoaded;
        private static GameObject pressed;
        private static GameObject hovered;

        internal static string pendingScene;
        internal static float frameTime;
        internal static Vector3 mousePosition;
        internal static bool mouseHeld;
        internal static bool escapeDown;

        /// <summary>As in the engine, an exception that no thread of the game catches is logged and the game goes on.</summary>
        static Player()
        {
            System.Runtime.ExceptionServices.ExceptionHandling.SetUnhandledExceptionHandler(e =>
            {
                Report(e);
                return true;
            });
        }

        /// <summary>Where the console and the screen are written.</summary>
        public static TextWriter Output = System.Console.Out;

        /// <summary>The lines that the console shows.</summary>
        public static string[] ConsoleLines
        {
            get
            {
                lock (console)
                {
                    return console.ToArray();
                }
            }
        }

        internal static void Write(string line)
        {
            lock (console)
            {
                console.Add(line);
                Output.WriteLine(line);
                Output.Flush();
            }
        }

        internal static void ClearConsole()
        {
            lock (console)
            {
                console.Clear();
                if (ReferenceEquals(Output, System.Console.Out) && !System.Console.IsOutputRedirected)
                {
                    Output.Write("\u001b[2J\u001b[H");
                }
            }
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Removes the current scene's objects and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject go in sceneObjects.ToArray())
            {
                if (go.transform.parent is null)
                {
                    // Objects go at once and receive no OnDestroy, unlike Unity, which sends
                    // OnDestroy to the scene's behaviours as they are unloaded.
                    DestroyNow(go);
                }
            }
            pressed = hovered = null;
            scenes[name]();
            sceneLoaded = true;
        }

        /// <summary>Takes a hierarchy out of the scene: never found, started or updated; its clones join the scene.</summary>
        public static T Prefab<T>(T root) where T : Object
        {
            GameObject go = root as GameObject ?? ((Component)(Object)root).gameObject;
            sceneObjects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                Prefab(child.gameObject);
            }
            return root;
        }

        /// <summary>One frame: Start, FixedUpdate, Update, Invoke, coroutines, graphics, then destruction and scene loading.</summary>
        public static void Frame()
        {
            frameCount++;
            sceneLoaded = false;
            frameTime = (float)clock.Elapsed.TotalSeconds;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in sceneObjects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component component in go.components.ToArray())
                    {
                        if (component is MonoBehaviour behaviour)
                        {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && IsLive(behaviour))
                {
                    behaviour.started = true;
                    if (Call(behaviour, "Start") is IEnumerator steps)
                    {
                        StartRoutine(behaviour, steps);
                    }
                }
            }
            // FixedUpdate runs once a frame, just before Update, where Unity runs it on a fixed
            // timestep, zero or several times a frame; the loop never sends Awake, OnEnable,
            // LateUpdate, OnDisable or OnDestroy.
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    if (behaviour.started && IsLive(behaviour))
                    {
                        Call(behaviour, message);
                    }
                }
            }
            RunInvokes();
            RunRoutines();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour is Graphic graphic && IsLive(graphic))
                {
                    graphic.Rebuild();
                }
            }
            escapeDown = false;
            foreach (Object obj in destroyQueue.ToArray())
            {
                DestroyNow(obj);
            }
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        private static bool IsLive(Component component)
        {
            return !component.destroyed && component.gameObject.activeInHierarchy;
        }

        private static void RunInvokes()
        {
            foreach (Invocation invocation in invokes.ToArray())
            {
                if (!invokes.Contains(invocation) || frameTime < invocation.time)
                {
                    continue;
                }
                if (invocation.target.destroyed || invocation.repeat < 0)
                {
                    invokes.Remove(invocation);
                }
                else
                {
                    invocation.time += invocation.repeat;
                }
                if (!invocation.target.destroyed)
                {
                    Call(invocation.target, invocation.method);
                }
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps, frame = frameCount };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        private static void RunRoutines()
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (routine.frame != frameCount && !(routine.waitingFor is WWW www && !www.isDone) && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
        }

        private static bool Step(Routine routine)
        {
            try
            {
                if (!routine.steps.MoveNext())
                {
                    return false;
                }
                routine.waitingFor = routine.steps.Current;
                return true;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
        }

        /// <summary>Calls a method that the behaviour declares by name, as the engine does; what it throws is logged.</summary>
        private static object Call(MonoBehaviour behaviour, string name)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, name)] = method;
            }
            try
            {
                return method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        private static void Report(Exception e)
        {
            Write(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component component in go.components)
                {
                    component.destroyed = true;
                }
                go.transform.SetParent(null, false);
                sceneObjects.Remove(go);
            }
            else if (obj is Component component)
            {
                // Nothing refuses a Transform here, as Unity does, and removing one leaves
                // components[0], which the transform getter casts, as another component or out of
                // range.
                component.gameObject.components.Remove(component);
            }
        }

        /// <summary>Runs the player loop, about 60 frames a second, taking one typed command a frame until the input ends or says quit.</summary>
        public static void Run(TextReader input)
        {
            BlockingCollection<string> commands = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    commands.Add(line);
                }
                commands.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();
            do
            {
                Tick();
            }
            while (!commands.IsCompleted && (sceneLoaded || !(commands.TryTake(out string command) && !Execute(command))));
            PlayerPrefs.Save();
        }

        private static void Tick()
        {
            float start = (float)clock.Elapsed.TotalSeconds;
            Frame();
            int rest = (int)((start + 1f / 60 - (float)clock.Elapsed.TotalSeconds) * 1000);
            if (rest > 0)
            {
                Thread.Sleep(rest);
            }
        }

        /// <summary>One device command: tap, press, drag, release, back, wait, show or quit. False on quit.</summary>
        public static bool Execute(string command)
        {
            string[] words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string verb = words.Length > 0 ? words[0] : "";
            string rest = words.Length > 1 ? words[1].Trim() : "";
            switch (verb)
            {
                case "":
                    break;
                case "tap":
                    Tap(rest);
                    break;
                case "press":
                case "drag":
                    string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    float x, y;
                    if (xy.Length != 2 || !float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) || !float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    {
                        Write("usage: " + verb + " X Y");
                    }
                    else if (verb == "press")
                    {
                        Press(x, y);
                    }
                    else
                    {
                        Drag(x, y);
                    }
                    break;
                case "release":
                    Release();
                    break;
                case "back":
                    escapeDown = true;
                    break;
                case "wait":
                    float seconds;
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    {
                        Write("usage: wait SECONDS");
                    }
                    float until = (float)clock.Elapsed.TotalSeconds + seconds;
                    while (clock.Elapsed.TotalSeconds < until)
                    {
                        Tick();
                    }
                    break;
                case "show":
                    foreach (string line in Show())
                    {
                        Write(line);
                    }
                    Write("--");
                    break;
                case "quit":
                    return false;
                default:
                    Write("unknown command: " + verb + " (tap TARGET, press X Y, drag X Y, release, back, wait SECONDS, show, quit)");
                    break;
            }
            return true;
        }

        private static void Press(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            mouseHeld = true;
            pressed = hovered = HitTest();
            SendMouse(pressed, "OnMouseDown");
        }

        private static void Drag(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
            // OnMouseEnter is sent only while the pointer is held, and OnMouseExit, OnMouseOver
            // and OnMouseDrag are never sent, whereas Unity tracks the pointer over colliders
            // without a press.
            if (mouseHeld)
            {
                GameObject hit = HitTest();
                if (!ReferenceEquals(hit, hovered))
                {
                    SendMouse(hit, "OnMouseEnter");
                }
                hovered = hit;
            }
        }

        private static void Release()
        {
            mouseHeld = false;
            // Sent to the pressed object wherever the pointer is, as in Unity, but
            // OnMouseUpAsButton, which Unity sends on release over the same collider, is never
            // sent.
            SendMouse(pressed, "OnMouseUp");
            pressed = hovered = null;
        }

        private static void SendMouse(GameObject target, string message)
        {
            if (target is null || target.destroyed || !target.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in target.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    Call(behaviour, message);
                }
            }
        }

        /// <summary>The world object whose collider holds the pointer, the nearest centre where several do.</summary>
        private static GameObject HitTest()
        {
            Vector3 world = Camera.ScreenToWorld(CameraPosition(), mousePosition);
            GameObject best = null;
            double bestDistance = double.MaxValue;
            foreach (GameObject go in VisibleObjects())
            {
                Collider collider = go.GetComponent<Collider>();
                if (collider == null || go.transform is RectTransform)
                {
                    continue;
                }
                Vector3 centre = go.transform.position;
                Vector3 scale = go.transform.lossyScale;
                float dx = Math.Abs(world.x - centre.x);
                float dy = Math.Abs(world.y - centre.y);
                double distance = Math.Sqrt(dx * dx + dy * dy);
                // Depth is ignored, and only the pointer's x and y are tested against the collider
                // size scaled by lossyScale, whereas Unity casts a ray from the camera and takes
                // its nearest hit.
                if (dx <= collider.size.x * Math.Abs(scale.x) / 2 && dy <= collider.size.y * Math.Abs(scale.y) / 2 && distance < bestDistance)
                {
                    best = go;
                    bestDistance = distance;
                }
            }
            return best;
        }

        /// <summary>An active object's name, else a button's label, exact first, then its start.</summary>
        private static void Tap(string target)
        {
            List<GameObject> visible = VisibleObjects();
            GameObject found = visible.Find(go => go.name == target);
            found = found ?? visible.Find(go => IsTappable(go) && Label(go) == target);
            found = found ?? visible.Find(go => IsTappable(go) && Label(go) != null && Label(go).StartsWith(target, StringComparison.Ordinal));
            if (found == null)
            {
                Write("nothing to tap: " + target);
            }
            else if (found.transform is RectTransform && found.GetComponent<Button>() != null)
            {
                try
                {
                    found.GetComponent<Button>().onClick.Invoke();
                }
                catch (Exception e)
                {
                    Report(e);
                }
            }
            else if (found.GetComponent<Collider>() != null)
            {
                Vector3 screen = ScreenPosition(found);
                Press(screen.x, screen.y);
                Tick();
                Release();
            }
            else
            {
                Write("not a button: " + target);
            }
        }

        private static bool IsTappable(GameObject go)
        {
            return go.GetComponent<Button>() != null || go.GetComponent<Collider>() != null;
        }

        /// <summary>The first text on the object or below it.</summary>
        private static string Label(GameObject go)
        {
            string text = OwnText(go);
            foreach (Transform child in go.transform.children)
            {
                if (text != null)
                {
                    break;
                }
                text = Label(child.gameObject);
            }
            return text;
        }

        private static string OwnText(GameObject go)
        {
            if (go.GetComponent<Text>() != null)
            {
                return go.GetComponent<Text>().text;
            }
            return go.GetComponent<TextMesh>() != null ? go.GetComponent<TextMesh>().text : null;
        }

        /// <summary>Active scene objects in hierarchy order, leaving out those under a transparent CanvasGroup.</summary>
        private static List<GameObject> VisibleObjects()
        {
            List<GameObject> visible = new List<GameObject>();
            foreach (GameObject go in sceneObjects.ToArray())
            {
                if (go.transform.parent is null)
                {
                    AddVisible(go, visible);
                }
            }
            return visible;
        }

        private static void AddVisible(GameObject go, List<GameObject> visible)
        {
            CanvasGroup group = go.GetComponent<CanvasGroup>();
            if (!go.activeSelf || go.destroyed || (group != null && group.alpha <= 0))
            {
                return;
            }
            visible.Add(go);
            foreach (Transform child in go.transform.children.ToArray())
            {
                AddVisible(child.gameObject, visible);
            }
        }

        private static Vector3 CameraPosition()
        {
            Camera camera = Camera.main;
            return camera == null ? new Vector3(0, 0, -10) : camera.transform.position;
        }

        private static Vector3 ScreenPosition(GameObject go)
        {
            return ToScreen(go.transform, go.transform.position);
        }

        private static Vector3 ToScreen(Transform transform, Vector3 world)
        {
            if (transform is RectTransform)
            {
                return new Vector3(Screen.width / 2f + world.x, Screen.height / 2f + world.y, 0);
            }
            return Camera.WorldToScreen(CameraPosition(), world);
        }

        /// <summary>The text screen: each visible object with a text, a button, a collider or a line.</summary>
        private static List<string> Show()
        {
            List<string> lines = new List<string>();
            foreach (GameObject go in VisibleObjects())
            {
                string text = OwnText(go);
                Button button = go.GetComponent<Button>();
                LineRenderer line = go.GetComponent<LineRenderer>();
                if (text == null && button == null && line == null && go.GetComponent<Collider>() == null)
                {
                    continue;
                }
                StringBuilder entry = new StringBuilder(PathOf(go));
                if (button != null || go.GetComponent<Collider>() != null)
                {
                    entry.Append(" [button]");
                }
                if (text != null)
                {
                    entry.Append(" \"").Append(text).Append('"');
                }
                entry.Append(" at ").Append(Point(ScreenPosition(go)));
                Image image = go.GetComponent<Image>();
                if (button != null && image != null && !image.color.Equals(Color.white))
                {
                    entry.Append(" colour ").Append(image.color);
                }
                if (go.transform.localScale.x != 1f)
                {
                    entry.Append(" scale ").Append(go.transform.localScale.x.ToString("0.000", CultureInfo.InvariantCulture));
                }
                if (line != null)
                {
                    entry.Append(" line ").Append(line.positionCount);
                    for (int i = 0; i < line.positionCount; i++)
                    {
                        Vector3 point = line.GetPosition(i);
                        entry.Append(' ').Append(Point(ToScreen(go.transform, line.useWorldSpace ? point : go.transform.TransformPoint(point))));
                    }
                }
                lines.Add(entry.ToString());
            }
            return lines;
        }

        private static string Point(Vector3 screen)
        {
            return "(" + Math.Round(screen.x) + ", " + Math.Round(screen.y) + ")";
        }

        private static string PathOf(GameObject go)
        {
            return go.transform.parent is null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
        }
    }
}
