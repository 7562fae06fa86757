// The player's typed commands: the screen in words (show), and the user's touches (click, tap,
// type, key escape), plus wait and quit. Paths are GameObject.Find paths among the active objects;
// a path with spaces is written in double quotes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Commands
{
    /// <summary>Runs one command line; returns the game seconds to wait before the next, or -1 to quit.</summary>
    public float Run(string line)
    {
        // Split keeps a quoted span as one word. A blank line, or a line whose first word starts
        // with #, is skipped without an echo and costs no wait.
        var words = Split(line.Trim());
        if (words.Count == 0 || words[0].StartsWith("#")) return 0f;
        // The echo with a "> " prefix puts each command in the output just before whatever the
        // command prints.
        Console.Out.WriteLine("> " + line.Trim());
        // Rest rejoins the words from an index with single spaces, so tap "A B" and tap A B both
        // give the path "A B". Click, and the path in type, use only words[1], so a path with
        // spaces must be quoted there.
        string Rest(int from) => string.Join(" ", words.Skip(from));
        switch (words[0])
        {
            case "quit": return -1f;
            case "wait":
                // A missing or unparsable number prints the usage and returns 0, so the next line
                // is read at once. The number uses the invariant culture: "wait 1.5" waits 1.5
                // game seconds.
                return words.Count > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : Error("wait <seconds>");
            case "show": Show(words.Count > 1 ? Rest(1) : null); return 0f;
            case "key":
                if (words.Count < 2 || words[1] != "escape") return Error("key escape");
                Input.Press(KeyCode.Escape);
                // Half a frame makes the main loop run exactly one frame before the next command.
                // The wait drops from +FrameTime/2 to -FrameTime/2, which is at or below zero.
                return PlayerLoop.FrameTime / 2;
            // Words after the path are the method name and its argument. Click matches them
            // against a public method with call.Count - 1 parameters.
            case "click": return words.Count < 2 ? Error("click <path> [Method [arg]]") : Click(words[1], words.Skip(2).ToList());
            case "tap": return words.Count < 2 ? Error("tap <path>") : Tap(Rest(1));
            case "type": return words.Count < 2 ? Error("type <path> <text>") : Type(words[1], Rest(2));
            default: return Error("unknown command " + words[0] + " (show, click, tap, type, key escape, wait, quit)");
        }
    }

    /// <summary>
    /// Each failure prints a line starting with "! " and returns 0, so a failed command costs no
    /// game time and the next line follows directly.
    /// </summary>
    static float Error(string message)
    {
        Console.Out.WriteLine("! " + message);
        return 0f;
    }

    static GameObject Find(string path)
    {
        // GameObject.Find only sees active objects. On a miss, the error is printed here and null
        // is returned, so callers only test for null.
        var go = GameObject.Find(path);
        if (go == null) Error("no active object " + path);
        return go;
    }

    // ---- show ----

    static void Show(string path)
    {
        // With no path, every root from PlayerLoop.Roots is listed. With a path, only that object
        // and its active descendants are listed.
        var roots = path == null ? PlayerLoop.Roots().ToList() : new List<GameObject> { Find(path) };
        // A failed Find has already printed its error, so nothing else is printed, not even the
        // scene header.
        if (roots.Contains(null)) return;
        Console.Out.WriteLine("scene " + PlayerLoop.ActiveSceneIndex + " " + PlayerLoop.ActiveSceneName);
        var sb = new StringBuilder();
        // Roots are filtered by activeInHierarchy and children by activeSelf in Describe. Under an
        // active parent, these two tests agree.
        foreach (var go in roots.Where(g => g.activeInHierarchy)) Describe(go, 0, sb);
        Console.Out.Write(sb.ToString());
    }

    static void Describe(GameObject go, int depth, StringBuilder sb)
    {
        // Each level adds two spaces. For example, a grandchild of a root prints as four spaces,
        // its name, then the Details text.
        sb.Append(' ', depth * 2).Append(go.name).Append(Details(go)).Append('\n');
        foreach (Transform child in go.transform)
            if (child.gameObject.activeSelf) Describe(child.gameObject, depth + 1, sb);
    }

    public static string Details(GameObject go)
    {
        var parts = new List<string>();
        foreach (var c in go.GetComponents<Component>())
            switch (c)
            {
                // Newlines become " / " so each object stays on one output line. A Text component
                // that is disabled or empty adds nothing.
                case Text t when t.enabled && t.text != "": parts.Add("\"" + t.text.Replace("\n", " / ") + "\""); break;
                // An input field is listed even when it is empty or disabled, so the targets of
                // type can always be found.
                case InputField f: parts.Add("[input \"" + f.text + "\"]"); break;
                case Image i when i.enabled && i.sprite != null: parts.Add("image=" + i.sprite.name + Tint(i.color)); break;
                case SpriteRenderer r when r.enabled && r.sprite != null: parts.Add("sprite=" + r.sprite.name + Tint(r.color) + " at " + Place(go.transform.position)); break;
                case Animator a when a.CurrentState != "": parts.Add("anim=" + a.CurrentState + (a.enabled ? "" : "(off)")); break;
                // "[button off]" uses the same test that Click refuses on: not interactable, or
                // not enabled.
                case Button b: parts.Add(b.interactable && b.enabled ? "[button]" : "[button off]"); break;
                // "[tap]" appears only for an enabled Collider2D, which is the condition Tap
                // checks before calling OnMouseDown.
                case Collider2D col when col.enabled: parts.Add("[tap]"); break;
            }
        if (go.tag != "Untagged") parts.Add("tag=" + go.tag);
        // Two spaces separate the object name from the details. An object with nothing to report
        // gets just its name.
        return parts.Count == 0 ? "" : "  " + string.Join(" ", parts);
    }

    /// <summary>
    /// White tints are left out. Any other colour prints as Color32 byte values.
    /// </summary>
    static string Tint(Color c) => c == Color.white ? "" : "(" + ((Color32)c).ToString() + ")";
    /// <summary>
    /// "0.#" keeps at most one decimal, giving for example (-6,-4) or (2.5,10).
    /// </summary>
    static string Place(Vector3 p) => "(" + p.x.ToString("0.#", CultureInfo.InvariantCulture) + "," + p.y.ToString("0.#", CultureInfo.InvariantCulture) + ")";

    // ---- touches ----

    static float Click(string path, List<string> call)
    {
        var go = Find(path);
        if (go == null) return 0f;
        // Only the first Button counts. If it is disabled or not interactable, both a plain click
        // and a method click are refused.
        var button = go.GetComponents<Button>().FirstOrDefault();
        if (button != null && (!button.interactable || !button.enabled)) return Error(path + " is not interactable");
        if (call.Count == 0)
        {
            if (button == null) return Error(path + " has no button");
            button.onClick.Invoke();
            return 0f;
        }
        var method = call[0];
        foreach (var script in go.GetComponents<MonoBehaviour>())
        {
            // Scripts are searched in component order, and the first public instance method with
            // the right name and parameter count is used. For example, "click Canvas/X SelectTable
            // 2" needs a SelectTable taking one parameter.
            var m = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == call.Count - 1);
            if (m == null) continue;
            // Every parameter is converted from call[1]. With no parameters, the Select is empty
            // and call[1] is never read.
            var args = m.GetParameters().Select(p => Argument(p.ParameterType, call[1])).ToArray();
            // A failed conversion has already printed its error, so the method is not invoked.
            if (args.Contains(Missing.Value)) return 0f;
            try { m.Invoke(script, args); }
            catch (TargetInvocationException e) { PlayerLoop.LogException(e.InnerException); }
            return 0f;
        }
        return Error("no script on " + path + " has a public method " + method + " with " + (call.Count - 1) + " argument(s)");
    }

    /// <summary>
    /// Strings pass as they are. Int and float parse with the invariant culture, and bool accepts
    /// "true" or "false". Any other type is read as the path of an active object and returned as
    /// the object or its component of that type. Missing.Value marks a failure.
    /// </summary>
    static object Argument(Type type, string text)
    {
        try
        {
            if (type == typeof(string)) return text;
            if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(bool)) return bool.Parse(text);
            var go = Find(text);
            if (go == null) return Missing.Value;
            return type == typeof(GameObject) ? go : (object)go.GetComponent(type);
        }
        catch (FormatException)
        {
            Error("not a " + type.Name + ": " + text);
            return Missing.Value;
        }
    }

    static float Tap(string path)
    {
        var go = Find(path);
        if (go == null) return 0f;
        // Input.Tap is called before the collider check, so it happens even when the tap is then
        // refused.
        Input.Tap(go);
        var collider = go.GetComponents<Collider2D>().FirstOrDefault();
        // OnMouseDown is called by name on every MonoBehaviour only when the first Collider2D is
        // enabled. Cards are built with their colliders disabled.
        if (collider == null || !collider.enabled) Error("nothing to tap on " + path);
        else foreach (var script in go.GetComponents<MonoBehaviour>()) PlayerLoop.CallByName(script, "OnMouseDown", null);
        return PlayerLoop.FrameTime / 2;
    }

    static float Type(string path, string text)
    {
        // A missing object and an object without an InputField both end in "no input field". For a
        // missing object, Find has already printed its own error first.
        var field = Find(path)?.GetComponents<InputField>().FirstOrDefault();
        if (field == null) return Error("no input field " + path);
        field.text = text;
        // onEndEdit receives field.text as read back after the assignment, so listeners get what
        // the field actually holds.
        field.onEndEdit.Invoke(field.text);
        return 0f;
    }

    /// <summary>Words of a command line; double quotes keep spaces inside one word.</summary>
    static List<string> Split(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char ch in line)
        {
            // A quote toggles quoting and is dropped. It also marks a word as begun, so "" gives
            // an empty word, while runs of spaces give none. For example, tap "Main Canvas" x
            // gives [tap, Main Canvas, x].
            if (ch == '"') { quoted = !quoted; any = true; }
            else if (ch == ' ' && !quoted) { if (any) words.Add(word.ToString()); word.Clear(); any = false; }
            else { word.Append(ch); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }
}
