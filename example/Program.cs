// The example host: it does the engine's part. It registers the three scenes, loads the main menu and
// runs the commands read from standard input, one a line (README.md lists them).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Registration has to come first: Engine.Load only builds a name already given to
        // RegisterScene, and any other name just prints "no scene".
        Scenes.Register();
        Engine.Load(Scenes.Menu);
        string line;
        // The loop ends at end of input or when Host.Run returns false for quit. The engine never
        // ticks on its own, so frames pass only through the frames and wait commands.
        while ((line = Console.ReadLine()) != null && Host.Run(line)) { }
    }
}

public static class Host
{
    /// <summary>Runs one command; false for quit.</summary>
    public static bool Run(string line)
    {
        // A count of 2 keeps the command word apart from the rest of the line, spaces and all:
        // "set Type.text hello world" gives "set" and "Type.text hello world".
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "": break;
                case "quit": return false;
                case "load": Engine.Load(rest); break;
                case "frames": Frames(int.Parse(rest)); break;
                // Seconds become frames at 60 a second, the rate at which Engine.Frame advances
                // time when timeScale is 1, so "wait 0.5" gives Round(30.0) = 30 frames. The
                // invariant culture reads the decimal point as a period under any locale.
                case "wait": Frames((int)Math.Round(double.Parse(rest, CultureInfo.InvariantCulture) * 60)); break;
                case "call": Call(rest); break;
                case "set": Set(rest); break;
                case "show": foreach (var root in Engine.Objects.Where(o => o.transform.parent == null).ToList()) Show(root); break;
                case "webview": WebView(rest); break;
                case "reload": EditorLoop.Reload(); break;
                case "menu": EditorLoop.Menu(rest); break;
                case "gui": EditorLoop.Pass(); break;
                case "click": EditorLoop.Click(rest); break;
                case "toggle": EditorLoop.Toggle(); break;
                default: Console.WriteLine("unknown command " + words[0]); break;
            }
        }
        catch (FormatException)
        {
            // This catches number errors from frames, from wait, from a "#n" index in Find and
            // from argument conversion in Call, and the loop keeps running. No other exception is
            // caught here.
            Console.WriteLine("bad number in: " + line);
        }
        return true;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>The n-th component (from 0) of a type named "Type#n.member", and the member's name.</summary>
    static Component Find(string target, out string member)
    {
        // For "Car#1.Drive", member is "Drive" and the result is the second component whose
        // runtime type is named exactly Car, in Engine.Components order. With no dot, member is
        // ""; with no "#", the first match is taken; an index past the end gives null.
        int dot = target.IndexOf('.');
        member = dot < 0 ? "" : target.Substring(dot + 1);
        string[] type = (dot < 0 ? target : target.Substring(0, dot)).Split('#');
        var found = Engine.Components.Where(c => c.GetType().Name == type[0]).ElementAtOrDefault(type.Length > 1 ? int.Parse(type[1]) : 0);
        if (found == null) Console.WriteLine("no component " + target);
        return found;
    }

    /// <summary>What a button's click does: the method, with its arguments read from the line.</summary>
    static void Call(string text)
    {
        string[] words = text.Split(' ', 2);
        string method;
        var component = Find(words[0], out method);
        if (component == null) return;
        // The first method with that name is taken, private ones included, so overloads are not
        // told apart by their parameters.
        var info = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == method);
        if (info == null)
        {
            Console.WriteLine("no method " + words[0]);
            return;
        }
        var parameters = info.GetParameters();
        // A single parameter takes the whole rest of the line, spaces included, so "Foo.Rename Ann
        // Lee" passes "Ann Lee". With several parameters each takes one word, and extra words are
        // ignored.
        string[] args = parameters.Length == 1 ? words.Skip(1).ToArray() : words.Skip(1).SelectMany(w => w.Split(' ')).ToArray();
        try
        {
            info.Invoke(component, parameters.Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
        catch (TargetInvocationException e)
        {
            // An exception thrown inside the invoked method arrives wrapped; the inner one is
            // logged, as the frame loop logs script errors.
            Debug.LogException(e.InnerException);
        }
        catch (IndexOutOfRangeException)
        {
            Console.WriteLine(words[0] + " takes " + parameters.Length + " argument(s)");
        }
    }

    /// <summary>Types into an InputField or Text field, or sets a string field.</summary>
    static void Set(string text)
    {
        string[] words = text.Split(' ', 2);
        string value = words.Length > 1 ? words[1] : "";
        string name;
        var component = Find(words[0], out name);
        if (component == null) return;
        // GetField looks on the runtime type, so a private field declared on a base class is not
        // found and the command ends in "cannot set".
        var field = component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        object current = field == null ? null : field.GetValue(component);
        // A field that holds an InputField or a Text has its text replaced, not the field itself.
        // A null InputField or Text field matches neither case and reports "cannot set".
        if (current is InputField) ((InputField)current).text = value;
        else if (current is Text) ((Text)current).text = value;
        else if (field != null && field.FieldType == typeof(string)) field.SetValue(component, value);
        else Console.WriteLine("cannot set " + words[0]);
    }

    /// <summary>A line for each active object with a visible text or image, or with no component at all.</summary>
    static void Show(GameObject go)
    {
        if (!go.activeSelf) return;
        var text = go.GetComponent<Text>();
        var image = go.GetComponent<Image>();
        var raw = go.GetComponent<RawImage>();
        // Text wins over Image, and Image over RawImage. A fully transparent one prints nothing,
        // but its children are still visited. A count of one means the object holds only its
        // Transform, so a bare grouping object prints by name.
        if (text != null) { if (text.color.a > 0) Console.WriteLine((go.name + ": " + text.text.Replace("\n", " ")).TrimEnd()); }
        else if (image != null) { if (image.color.a > 0) Console.WriteLine(go.name + " = " + Name(image.sprite)); }
        else if (raw != null) { if (raw.color.a > 0) Console.WriteLine(go.name + " = " + Name(raw.texture)); }
        else if (go.GetComponents<Component>().Length == 1) Console.WriteLine(go.name);
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject);
    }

    static string Name(UnityEngine.Object asset)
    {
        var texture = asset as Texture;
        if (asset == null) return "(none)";
        return asset.name ?? (texture != null ? "texture " + texture.width + "x" + texture.height : "(unnamed)");
    }

    static void WebView(string url)
    {
        // No scene is being built here, so AddComponent runs Awake at once, before Url is set and
        // before Fill runs. Start runs on the next frame and sees both.
        var view = new GameObject("ExampleWebView").AddComponent<ExampleWebView>();
        view.Url = url;
        Engine.Fill(view);
    }
}
