// The host's commands, in place of the engine player's input: each typed line plays frames,
// loads a scene, presses a button, types into a field, touches the screen, holds a key or shows
// a component's labels.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Game types are looked up by simple name in the assembly that defines Grid, so a command
    /// names a type without its namespace. When two types share a name, First takes whichever
    /// GetTypes lists first.
    /// </summary>
    static readonly Assembly game = typeof(Grid).Assembly;

    /// <summary>Runs one command; false for quit.</summary>
    public static bool Run(string line)
    {
        // Splitting into at most two words keeps every space inside the rest, so typed text and
        // point lists arrive whole. A blank line gives no words and is ignored.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "wait":
                // The invariant culture makes 0.5 mean half a second whatever the machine's
                // locale. A malformed number throws out of Run.
                Player.Seconds(double.Parse(rest, CultureInfo.InvariantCulture));
                break;
            case "load":
                Player.LoadScene(rest);
                break;
            case "click":
                // The method's argument is everything after its name, passed as text. Click turns
                // it into an int only when the method's single parameter is int.
                string[] call = rest.Split(' ', 2);
                Click(call[0], call.Length > 1 ? call[1] : null);
                // The store's open button also shows the saved coins.
                if (call[0] == "StoreScript.openStore")
                    Click("FreeCoinScript.btnUpdateFunc", null);
                break;
            case "type":
                string[] input = rest.Split(' ', 2);
                // The cast expects the field to hold an InputField. onEndEdit is then invoked with
                // the new text, as when the player finishes typing.
                InputField field = (InputField)Field(input[0]);
                field.text = input.Length > 1 ? input[1] : "";
                field.onEndEdit.Invoke(field.text);
                break;
            case "touch":
                // Each space-separated X,Y pair becomes one point. For example, "touch 1,2" is a
                // press frame and a release frame, while "touch 0,0 3,4" adds a drag frame before
                // the release.
                Touch(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Point).ToArray());
                break;
            case "key":
                // The key is held for exactly one frame: it is added before Player.Frame and
                // cleared after it. An unknown key name throws from Enum.Parse.
                Input.held.Add(Enum.Parse<KeyCode>(rest));
                Player.Frame();
                Input.held.Clear();
                break;
            case "show":
                Show(rest);
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("Unknown command: " + line);
                break;
        }
        return true;
    }

    /// <summary>The scene's first component of the named game type.</summary>
    public static Component Find(string typeName)
    {
        // First throws when no game type has that name. FirstOrDefault gives null when no scene
        // object carries the component.
        Type type = game.GetTypes().First(t => t.Name == typeName);
        return Player.objects.Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null);
    }

    static object Field(string typeAndField)
    {
        string[] parts = typeAndField.Split('.');
        Component component = Find(parts[0]);
        // Only the parts before and after the first dot are used. Non-public instance fields are
        // searched too, so a private serialized field can be reached.
        return component.GetType().GetField(parts[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(component);
    }

    static void Click(string typeAndMethod, string argument)
    {
        string[] parts = typeAndMethod.Split('.');
        Type type = game.GetTypes().First(t => t.Name == parts[0]);
        // Overloads are told apart only by parameter count: none when no argument was typed, one
        // otherwise. GetMethods without flags lists public methods only.
        MethodInfo method = type.GetMethods().First(m => m.Name == parts[1] && m.GetParameters().Length == (argument == null ? 0 : 1));
        // For example, "click QuestionThirdController.BtnQuestion 2" finds BtnQuestion(int) and
        // passes the int 2. Any other parameter type gets the raw string.
        object[] arguments = argument == null ? null
            : new[] { method.GetParameters()[0].ParameterType == typeof(int) ? (object)int.Parse(argument) : argument };
        try
        {
            // Instance methods run on the scene's first component of that type; static ones need
            // no target.
            method.Invoke(method.IsStatic ? null : Find(parts[0]), arguments);
        }
        catch (TargetInvocationException e)
        {
            // Invoke wraps whatever the game method throws, so the inner exception is logged and
            // the host keeps reading commands. Errors raised before the call, such as a method
            // that is not found, are not caught here.
            Debug.Log("Exception in " + typeAndMethod + ": " + e.InnerException);
        }
    }

    static Vector3 Point(string text)
    {
        string[] xy = text.Split(',');
        // A point without a comma makes xy[1] throw. The z coordinate stays 0.
        return new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
    }

    /// <summary>Presses at the first point, drags through the others and releases at the last, a frame each.</summary>
    public static void Touch(Vector3[] points)
    {
        for (int i = 0; i < points.Length; i++)
        {
            Input.mousePosition = points[i];
            // Only the first frame reports a press. Later frames report the button held, which
            // TouchInput reads as a drag.
            Input.mouseDown = i == 0;
            Input.mouseHeld = true;
            Player.Frame();
        }
        // The release comes on a frame of its own at the last point. mouseUp is cleared afterwards
        // so the next frame sees no button activity.
        Input.mouseDown = Input.mouseHeld = false;
        Input.mouseUp = true;
        Player.Frame();
        Input.mouseUp = false;
    }

    static void Show(string typeName)
    {
        Component component = Find(typeName);
        // Only fields holding a Text (printed as its text) or a GameObject (printed as active or
        // inactive by activeSelf) are shown. Other fields, null ones included, are skipped.
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            object value = field.GetValue(component);
            if (value is Text text)
                Console.WriteLine(field.Name + ": " + text.text);
            else if (value is GameObject go)
                Console.WriteLine(field.Name + ": " + (go.activeSelf ? "active" : "inactive"));
        }
    }
}
