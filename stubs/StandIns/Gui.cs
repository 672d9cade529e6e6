// Stand-in for the engine's immediate-mode GUI and its editor: windows, layout calls, menu items,
// reload hooks, the asset database and editor updates. Drawing records a window's controls as lines for
// the host; a button or toggle answers the click the host queued, and a disabled group answers none.
// The editor's dialogs wait for the host's click instead of blocking.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public bool wordWrap;
        public GUIStyle() { }
        /// <summary>
        /// Copies only wordWrap and the normal background, unlike Unity, whose copy constructor
        /// copies every property of the style.
        /// </summary>
        public GUIStyle(GUIStyle other) { wordWrap = other.wordWrap; normal.background = other.normal.background; }
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
    }

    public class GUIContent
    {
        public string text = "";
        public static GUIContent none { get { return new GUIContent(); } }
    }

    public sealed class GUILayoutOption { }

    public static class GUI
    {
        public static GUISkin skin { get; } = new GUISkin();

        /// <summary>Outside an editor window nothing is recorded: there is no screen to draw on.</summary>
        public static void Box(Rect position, GUIContent content, GUIStyle style) { }
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options) { Drawing.Add(text); }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Drawing.Add(text); }
        public static bool Button(string text, params GUILayoutOption[] options) { return Drawing.Button(text); }
        public static void FlexibleSpace() { }
        /// <summary>
        /// Layout calls here take their options and ignore them, so asking for expansion has no
        /// effect in this stub, unlike Unity's layout.
        /// </summary>
        public static GUILayoutOption ExpandHeight(bool expand) { return new GUILayoutOption(); }
    }

    /// <summary>What one pass of a window drew, and the host's queued click or toggle.</summary>
    internal static class Drawing
    {
        internal static readonly List<string> lines = new List<string>();
        internal static string click;
        internal static bool toggle;
        internal static readonly Stack<bool> disabledGroups = new Stack<bool>();
        static bool disabled { get { return disabledGroups.Contains(true); } }

        internal static void Add(string line) { lines.Add(line); }

        internal static bool Button(string label)
        {
            Add("[" + label + "]" + (disabled ? " (disabled)" : ""));
            if (disabled || label != click) return false;
            click = null;
            return true;
        }

        internal static bool Toggle(bool value)
        {
            if (toggle && !disabled)
            {
                toggle = false;
                value = !value;
            }
            Add(value ? "[x]" : "[ ]");
            return value;
        }
    }
}

namespace UnityEditor
{
    using UnityEngine;

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MenuItem : Attribute
    {
        public readonly string menuItem;
        public MenuItem(string itemName) { menuItem = itemName; }
    }

    public static class EditorApplication
    {
        public delegate void CallbackFunction();
        public static CallbackFunction update;
    }

    public static class AssetDatabase
    {
        /// <summary>
        /// Only prints a line in this stub, unlike Unity, which rescans the project's assets;
        /// ImportAsset likewise prints instead of importing.
        /// </summary>
        public static void Refresh() { Console.WriteLine("refresh assets"); }
        public static void ImportAsset(string path) { Console.WriteLine("import " + path); }
    }

    public class EditorWindow : Object
    {
        internal static readonly List<EditorWindow> open = new List<EditorWindow>();
        public GUIContent titleContent { get; set; } = new GUIContent();
        public Vector2 minSize { get; set; }

        public static EditorWindow GetWindow(Type type)
        {
            var window = open.FirstOrDefault(type.IsInstanceOfType);
            if (window != null) return window;
            // Unity creates editor windows through ScriptableObject.CreateInstance and shows them;
            // here the constructor runs directly and OnEnable is the one message sent on creation.
            window = (EditorWindow)Activator.CreateInstance(type, true);
            window.titleContent.text = type.Name;
            open.Add(window);
            window.Invoke("OnEnable");
            return window;
        }

        public void Show() { if (!open.Contains(this)) open.Add(this); }
        /// <summary>
        /// Only drops the window from the open list, unlike Unity, which destroys the window and
        /// sends OnDisable and OnDestroy.
        /// </summary>
        public void Close() { open.Remove(this); }

        internal void Invoke(string method)
        {
            var info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return;
            try
            {
                info.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }

    public static class EditorStyles
    {
        public static GUIStyle label { get; } = new GUIStyle();
        public static GUIStyle boldLabel { get; } = new GUIStyle();
        public static GUIStyle textField { get; } = new GUIStyle();
    }

    public static class EditorGUI
    {
        public static void BeginDisabledGroup(bool disabled) { Drawing.disabledGroups.Push(disabled); }
        public static void EndDisabledGroup() { Drawing.disabledGroups.Pop(); }
    }

    public static class EditorGUILayout
    {
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        /// <summary>
        /// Returns the position it was given, so nothing ever scrolls here, unlike Unity, which
        /// returns the position after the user scrolls.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void LabelField(string label, params GUILayoutOption[] options) { Drawing.Add(label); }
        public static bool Toggle(bool value, params GUILayoutOption[] options) { return Drawing.Toggle(value); }

        /// <summary>
        /// Returns the text unchanged, so the host cannot type into it, unlike Unity, which returns
        /// the edited text.
        /// </summary>
        public static string TextArea(string text, params GUILayoutOption[] options)
        {
            Drawing.Add(text);
            return text;
        }
    }

    /// <summary>A dialog that stays up until the host clicks one of its choices.</summary>
    public static class EditorDialog
    {
        static List<KeyValuePair<string, Action>> choices = new List<KeyValuePair<string, Action>>();

        public static void Show(string title, string message, params KeyValuePair<string, Action>[] options)
        {
            choices = options.ToList();
            Console.WriteLine("dialog " + title + ": " + message);
            foreach (var choice in choices) Console.WriteLine("[" + choice.Key + "]");
        }

        internal static bool Choose(string label)
        {
            var choice = choices.FirstOrDefault(c => c.Key == label);
            if (choice.Key == null) return false;
            choices.Clear();
            if (choice.Value != null) choice.Value();
            return true;
        }
    }

    /// <summary>What the editor does for the host: reloads, menu items, updates and window passes.</summary>
    public static class EditorLoop
    {
        static IEnumerable<MethodInfo> Methods<T>() where T : Attribute
        {
            string standIns = typeof(EditorLoop).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(n => n.Name == standIns))
                .SelectMany(a => a.GetTypes())
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(m => m.IsDefined(typeof(T)));
        }

        static void Run(MethodInfo method)
        {
            try
            {
                method.Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        public static void Reload()
        {
            foreach (var method in Methods<Callbacks.DidReloadScripts>().OrderBy(m => m.GetCustomAttribute<Callbacks.DidReloadScripts>().callbackOrder)) Run(method);
        }

        public static void Menu(string path)
        {
            var method = Methods<MenuItem>().FirstOrDefault(m => m.GetCustomAttribute<MenuItem>().menuItem == path);
            if (method == null) Console.WriteLine("no menu item " + path);
            else Run(method);
        }

        /// <summary>Pending editor updates, then one pass of the open window, printed.</summary>
        public static void Pass()
        {
            if (EditorApplication.update != null) EditorApplication.update();
            var window = EditorWindow.open.LastOrDefault();
            if (window == null) Console.WriteLine("(no window)");
            else
            {
                Drawing.lines.Clear();
                Drawing.disabledGroups.Clear();
                window.Invoke("OnGUI");
                foreach (var line in Drawing.lines) Console.WriteLine(line);
            }
            Drawing.click = null;
            Drawing.toggle = false;
            Engine.frameCount++;
        }

        public static void Click(string label)
        {
            if (!EditorDialog.Choose(label)) Drawing.click = label;
            Pass();
        }

        public static void Toggle()
        {
            Drawing.toggle = true;
            Pass();
        }

        /// <summary>Lets pending updates finish, dismisses a dialog and closes every window, as a fresh editor start.</summary>
        public static void Reset()
        {
            Engine.frameCount++;
            if (EditorApplication.update != null) EditorApplication.update();
            EditorDialog.Choose("Later");
            EditorWindow.open.Clear();
        }
    }
}

namespace UnityEditor.Callbacks
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DidReloadScripts : Attribute
    {
        public readonly int callbackOrder;
        public DidReloadScripts() { }
        public DidReloadScripts(int callbackOrder) { this.callbackOrder = callbackOrder; }
    }
}
