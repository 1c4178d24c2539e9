// The start: it does Unity's part for the game, and no more. It builds scene Main2, runs frames,
// and passes on the commands typed by the user, a line each (see the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// What was last printed of each object, by name: a scene loaded anew carries on from it.
Dictionary<string, bool> shownOn = new Dictionary<string, bool>();
// Text is null for objects that have no Text component, and a change to or from null also counts
// as a change.
Dictionary<string, string> shownText = new Dictionary<string, string>();

// Step after Load prints the first frame's changes against the state the scene was built in.
Load();
Step();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Runs of spaces count as one, so a line of only spaces is skipped.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try
    {
        // Invariant culture makes "0.5" parse the same on every locale.
        if (words.Length == 2 && words[0] == "wait") Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        else if (words.Length == 1 && words[0] == "tap") Engine.Tap();
        else if (words.Length == 3 && words[0] == "prefs") PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
        else if (words.Length is 1 or 2 && words[0].Contains('.')) Click(words[0].Split('.', 2), words.Skip(1).ToArray());
        else
        {
            // An unknown command skips Step, so no frame runs and nothing more prints.
            Console.WriteLine("not understood: " + line);
            continue;
        }
    }
    catch (Exception e)
    {
        // Reflection wraps what the invoked method throws, so the inner message is what the user
        // sees.
        Console.WriteLine("not done: " + (e.InnerException ?? e).Message);
        continue;
    }
    Step();
}

// What a scene's button does: calls the public method of a component in the scene, or sets its field.
void Click(string[] target, string[] args)
{
    // Looked up by full type name in the game assembly. An unknown name gives null and the error
    // below.
    Type type = typeof(CanvasController).Assembly.GetType(target[0]);
    Object component = type == null ? null : Object.FindObjectOfType(type);
    if (component == null) throw new Exception("no " + target[0] + " in the scene");
    // An overloaded method name makes GetMethod throw, and that is printed as "not done".
    MethodInfo method = type.GetMethod(target[1]);
    FieldInfo field = type.GetField(target[1]);
    // A method wins over a field of the same name. Arguments convert by position, and a missing
    // one falls back to the parameter's default. "CanvasController.SelectedButton 3" calls
    // SelectedButton(3).
    if (method != null)
        method.Invoke(component, method.GetParameters().Select((p, i) => i < args.Length ? Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture) : p.HasDefaultValue ? p.DefaultValue : throw new Exception(target[1] + " needs a number")).ToArray());
    else if (field != null && args.Length == 1)
        field.SetValue(component, Convert.ChangeType(args[0], field.FieldType, CultureInfo.InvariantCulture));
    else
        throw new Exception("no " + target[1] + " in " + target[0]);
}

// Builds Main2 anew: SceneManager.LoadScene has already destroyed the last scene's objects, but for those kept by DontDestroyOnLoad.
void Load()
{
    // Cleared first, so the next Step does not build the scene again.
    Engine.sceneToLoad = null;
    Main2.Build();
    foreach (GameObject go in Main2.Objects)
    {
        // TryAdd keeps what was last printed for names already seen. A new name starts from its
        // current state and is not printed as changed.
        shownOn.TryAdd(go.name, go.activeSelf);
        shownText.TryAdd(go.name, go.GetComponent<Text>()?.text);
    }
}

// One frame, then what turned on or off, and each text that changed, since the last print.
void Step()
{
    // Only a pending load of Main2 is built here.
    if (Engine.sceneToLoad == "Main2") Load();
    Engine.Run(0);
    foreach (GameObject go in Main2.Objects)
    {
        string text = go.GetComponent<Text>()?.text;
        if (go.activeSelf != shownOn[go.name]) Console.WriteLine((go.activeSelf ? "+ " : "- ") + go.name);
        // Newlines are escaped so each change stays on one output line.
        if (text != shownText[go.name]) Console.WriteLine(go.name + ": " + text.Replace("\n", "\\n"));
        shownOn[go.name] = go.activeSelf;
        shownText[go.name] = text;
    }
}
