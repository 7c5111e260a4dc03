// Stand-in for UnityEngine (Unity engine): what the Unity editor/player does from outside the game's scripts
// (load scenes, attach components as a scene file would, run frames, deliver a button click or a key press).
// The only class the host programs (example/ and tests/) use besides the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class StandInPlayer
    {
        static readonly List<string> s_Log = new List<string>();
        static int s_Exceptions;
        internal static bool s_QuitRequested;

        public static float FrameTime { get; set; } = 0.05f;
        public static List<string> Log => s_Log;
        public static bool EchoToConsole { get; set; }
        public static int Exceptions => s_Exceptions;
        public static bool QuitRequested => s_QuitRequested;
        public static NetworkReachability Reachability { get; set; } = NetworkReachability.NotReachable;

        internal static void AddLog(string line)
        {
            s_Log.Add(line);
            if (EchoToConsole) Console.WriteLine(line);
        }

        internal static void ReportException(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            s_Exceptions++;
            string line = e.GetType().Name + ": " + e.Message;
            int shown = 0;
            foreach (string frame in (e.StackTrace ?? "").Split('\n'))
            {
                string f = frame.Trim();
                if (f.Length == 0 || f.StartsWith("at System.Reflection.") || f.StartsWith("---")) continue;
                line += "\n  " + f;
                if (++shown == 4) break;
            }
            AddLog(line);
        }

        public static void Reset(string dataPath = null)
        {
            StandInEngine.Clear();
            Resources.Clear();
            s_Assets.Clear();
            Time.s_Time = Time.s_UnscaledTime = 0;
            Time.s_DeltaTime = Time.s_UnscaledDeltaTime = 0f;
            Time.s_TimeScale = 1f;
            Input.s_Pending.Clear();
            Input.s_Down.Clear();
            s_Exceptions = 0;
            s_Log.Clear();
            s_QuitRequested = false;
            Reachability = NetworkReachability.NotReachable;
            SetSeed(0);
            if (dataPath == null)
                dataPath = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataPath);
            Application.s_DataPath = dataPath;
            PlayerPrefs.Load();
            StandInStatics.Restart();
        }

        public static void RegisterScene(string name, int buildIndex, Action build)
        {
            StandInEngine.s_Scenes.RemoveAll(s => s.name == name);
            StandInEngine.s_Scenes.Add((name, buildIndex, build));
        }

        public static void LoadScene(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
            Frame();
        }

        public static void Frame() => StandInEngine.RunFrame(FrameTime);

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void PressKey(KeyCode key) => Input.s_Pending.Add(key);

        public static void SetSeed(int seed) => Random.s_Rng = new System.Random(seed);

        public static void SavePrefs() => PlayerPrefs.Save();

        public static T Place<T>(string objectPath) where T : Component => (T)Place(objectPath, typeof(T));

        public static Component Place(string objectPath, string componentTypeName) => Place(objectPath, FindType(componentTypeName));

        static Component Place(string objectPath, Type type)
        {
            return StandInEngine.AddComponent(Holder(objectPath), type, FillFields);
        }

        // "Prefab/...", "Character/...", "Office/Prefab/..." or "schedule/..." names a prefab the game loads with Resources.Load: the
        // component goes on the prefab itself, so every copy the game makes of it carries the component, as the prefab
        // file would.
        static GameObject PrefabAsset(string path) =>
            path.StartsWith("Prefab/") || path.StartsWith("Character/") || path.StartsWith("Office/Prefab/") || path.StartsWith("schedule/") ? Resources.Load(path) as GameObject : null;

        // A named part of a scene (found or made), holding the engine components the game asks it for.
        public static GameObject Part(string objectPath) => HostFind(objectPath) ?? PrefabPart(objectPath) ?? MakePath(objectPath);

        // "<prefab path>/<part>": a part inside a prefab the game loads, so every copy the game makes of it carries it.
        static GameObject PrefabPart(string path)
        {
            int cut = path.LastIndexOf('/');
            return cut > 0 && PrefabAsset(path.Substring(0, cut)) != null ? InPrefab(path.Substring(0, cut), path.Substring(cut + 1)) : null;
        }

        // A part inside the prefab that the game loads from prefabPath (found or made), one name a level (a name may hold
        // '/'), so every copy the game makes of the prefab carries it.
        public static GameObject InPrefab(string prefabPath, params string[] levels)
        {
            GameObject cur = (GameObject)Resources.Load(prefabPath, typeof(GameObject));
            foreach (string name in levels)
            {
                GameObject next = cur.transform.Child(name)?.gameObject;
                if (next == null)
                {
                    next = new GameObject(name, true) { m_SceneBlank = true };
                    next.transform.SetParent(cur.transform, false);
                }
                cur = next;
            }
            return cur;
        }

        // What Place puts a component on: a prefab path the prefab itself, any other path a scene object (found or made).
        static GameObject Holder(string path) => HostFind(path) ?? PrefabAsset(path) ?? MakePath(path);

        // A contact between two objects as the physics engine reports it: the scripts of each get OnTriggerEnter with the
        // other's Collider (trigger) or OnCollisionEnter with a Collision naming the other. Both need a collider; a
        // disabled collider or an inactive object takes no contact.
        public static void Contact(string a, string b, bool trigger)
        {
            GameObject ga = Existing(a), gb = Existing(b);
            Collider ca = ga.GetComponent(typeof(Collider)) as Collider ?? throw new ArgumentException("No Collider on " + a);
            Collider cb = gb.GetComponent(typeof(Collider)) as Collider ?? throw new ArgumentException("No Collider on " + b);
            if (!ca.enabled || !cb.enabled || !ga.activeInHierarchy || !gb.activeInHierarchy)
            {
                AddLog("No contact: a collider is disabled or an object inactive");
                return;
            }
            Deliver(ga, trigger ? cb : new Collision(gb));
            Deliver(gb, trigger ? ca : new Collision(ga));
        }

        static void Deliver(GameObject to, object other)
        {
            foreach (Component c in to.m_Components.ToArray())
                if (c is MonoBehaviour && c.GetType().GetMethod(other is Collider ? "OnTriggerEnter" : "OnCollisionEnter", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { other is Collider ? typeof(Collider) : typeof(Collision) }, null) is MethodInfo m)
                    StandInEngine.Call(c, m, new[] { other });
        }

        // A component on an object the host holds (a scene part, or a part inside a prefab), placed as in a scene.
        public static Component Place(GameObject go, string componentTypeName) => StandInEngine.AddComponent(go, FindType(componentTypeName), FillFields);

        public static T Place<T>(GameObject go) where T : Component => (T)StandInEngine.AddComponent(go, typeof(T), FillFields);

        // An object by path; one whose own name holds '/' (a card named "IdolMember/0/3") is found by the end of its full path.
        static GameObject HostFind(string path)
        {
            GameObject go = StandInEngine.Find(path, false);
            if (go != null) return go;
            foreach (GameObject o in StandInEngine.AllSceneObjects())
            {
                string full = o.name;
                for (Transform t = o.transform.m_Parent; !ReferenceEquals(t, null); t = t.m_Parent) full = t.m_GameObject.name + "/" + full;
                if (!o.m_Destroyed && (full == path.TrimStart('/') || full.EndsWith("/" + path))) return o;
            }
            return null;
        }

        // An object the host names that must be there (a command on a missing object is a bad command).
        static GameObject Existing(string path) => HostFind(path) ?? throw new ArgumentException("No object " + path);

        static GameObject MakePath(string path)
        {
            GameObject cur = null;
            string[] parts = path.Split('/');
            int from = 0;
            // Below the deepest part that is there already (a card whose own name holds '/' included).
            for (int n = parts.Length - 1; n > 0 && cur == null; n--)
                if ((cur = HostFind(string.Join("/", parts, 0, n))) != null) from = n;
            foreach (string part in parts[from..])
            {
                if (part.Length == 0) continue;
                GameObject next = cur == null ? StandInEngine.Find("/" + part, false) : cur.transform.Find(part)?.gameObject;
                if (next == null)
                {
                    next = new GameObject(part) { m_SceneBlank = true };
                    if (cur != null) next.transform.SetParent(cur.transform, false);
                }
                cur = next;
            }
            return cur;
        }

        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        static Type FindType(string name)
        {
            if (s_Types.TryGetValue(name, out Type found)) return found;
            for (int pass = 0; pass < 2 && found == null; pass++)
            {
                if (pass == 1)
                    try { Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                        if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
                    if (found != null) break;
                }
            }
            if (found == null) throw new ArgumentException("No component type named " + name);
            s_Types[name] = found;
            return found;
        }

        // What a scene file would have set: every unassigned serialized field holding an engine object gets a blank
        // one named after the field (GameObjects and components on new children of the placed object); arrays
        // without a size get 150 slots, and empty slots are filled. Fields of the game's own script types are left for
        // the game to link (or take the script the host placed first on a child named after the field); plain arrays (numbers, strings) without a size get 150 slots too.
        static void FillFields(Component c)
        {
            for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray && ft.GetArrayRank() == 1 && Fillable(ft.GetElementType()))
                    {
                        var arr = (Array)f.GetValue(c) ?? Array.CreateInstance(ft.GetElementType(), 150);
                        for (int i = 0; i < arr.Length; i++)
                            if (!(arr.GetValue(i) as Object)) arr.SetValue(Blank(ft.GetElementType(), f.Name + "_" + i, c), i);
                        f.SetValue(c, arr);
                    }
                    else if (ft.IsArray && ft.GetArrayRank() == 1 && f.GetValue(c) == null && (ft.GetElementType().IsPrimitive || ft.GetElementType() == typeof(string)))
                        f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 150));
                    else if (Fillable(ft) && !(f.GetValue(c) as Object))
                        f.SetValue(c, Blank(ft, f.Name, c));
                    else if (typeof(MonoBehaviour).IsAssignableFrom(ft) && !(f.GetValue(c) as Object)
                             && c.transform.Find(f.Name)?.gameObject.GetComponent(ft) is Component part)
                        f.SetValue(c, part); // a game script the host placed first on the part named after the field
                }
        }

        static bool Fillable(Type t) =>
            t == typeof(GameObject) ||
            (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Object).Assembly && (!t.IsAbstract || typeof(Transform).IsAssignableFrom(t))) ||
            (typeof(Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Object));

        static Object Blank(Type t, string name, Component owner)
        {
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                // A part the host placed first under the field's name is the one the scene wires in.
                GameObject child = owner.transform.Find(name)?.gameObject;
                if (child == null)
                {
                    child = new GameObject(name, owner.gameObject.m_IsAsset) { m_SceneBlank = true };   // inside a prefab: part of it
                    child.transform.SetParent(owner.transform, false);
                }
                if (t == typeof(GameObject)) return child;
                if (typeof(Transform).IsAssignableFrom(t)) return child.transform;
                return child.GetComponent(t) ?? child.AddComponent(t);
            }
            // Art of the same field name is one asset of the project (a select-all box and its cards share their check sprites).
            if (s_Assets.TryGetValue((t, name), out Object shared) && shared) return shared;
            var asset = (Object)Activator.CreateInstance(t, true);
            asset.name = name;
            return s_Assets[(t, name)] = asset;
        }

        static readonly Dictionary<(Type, string), Object> s_Assets = new Dictionary<(Type, string), Object>();

        // What the player types into a field: the InputField on the object and the Text that shows what was typed.
        public static void Type(string objectPath, string text)
        {
            GameObject go = Existing(objectPath);
            foreach (Component c in go.m_Components)
                if (c is UI.InputField f) f.text = text;
                else if (c is UI.Text t) t.text = text;
        }

        // The player's finger dragging an object by (dx, dy): a scroll view moves its content (a disabled one does not
        // scroll), any other object moves itself.
        public static void Drag(string objectPath, float dx, float dy)
        {
            GameObject go = Existing(objectPath);
            Transform moved = go.GetComponent(typeof(UI.ScrollRect)) is UI.ScrollRect s ? (s.enabled ? s.content : null) : go.transform;
            if (moved == null) AddLog("Drag refused: " + objectPath + " does not scroll");
            else moved.localPosition += new Vector3(dx, dy, 0);
        }

        public static object Tap(string objectPath, string componentTypeName, string method, string arg = null)
        {
            GameObject go = Existing(objectPath);
            // The object clicked (a button, or the object holding the script); the script is on it or on a parent.
            Component target = null;
            for (Transform p = go.transform; target == null && !ReferenceEquals(p, null); p = p.m_Parent)
                foreach (Component c in p.m_GameObject.m_Components)
                    for (Type t = c.GetType(); t != null && target == null; t = t.BaseType)
                        if (t.Name == componentTypeName || t.FullName == componentTypeName) target = c;
            if (target == null) throw new ArgumentException("No component " + componentTypeName + " on " + objectPath);
            int argc = arg == null ? 0 : 1;
            MethodInfo m = null;
            foreach (MethodInfo mi in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                if (mi.Name == method && mi.GetParameters().Length == argc) { m = mi; break; }
            if (m == null) throw new ArgumentException("No public method " + method + " with " + argc + " argument(s) on " + componentTypeName);
            // As a click in Unity: an inactive object or a button that is not interactable takes no click.
            if (!go.activeInHierarchy || go.GetComponent(typeof(UI.Selectable)) is UI.Selectable s && !(s.interactable && s.enabled))
            {
                AddLog("Tap refused: " + objectPath + (go.activeInHierarchy ? " is not interactable" : " is inactive"));
                return null;
            }
            object[] args = null;
            if (argc == 1)
            {
                Type pt = m.GetParameters()[0].ParameterType;
                object value;
                if (pt == typeof(string)) value = arg;
                else if (pt.IsEnum) value = Enum.Parse(pt, arg, true);
                else value = Convert.ChangeType(arg, pt, CultureInfo.InvariantCulture);
                args = new[] { value };
            }
            return StandInEngine.Call(target, m, args);
        }
    }
}
