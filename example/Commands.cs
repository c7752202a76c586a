using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The example's commands, one a line; see the README.
public static class Commands
{
    public const float FrameLength = 0.02f;

    public static void Run(string line, TextWriter output)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch ((words[0], words.Length))
        {
            case ("load", 2) when int.TryParse(words[1], out int index) && index >= 0 && index < Scenes.BuildOrder.Length:
                SceneManager.LoadScene(index);
                Play(1);
                break;
            case ("click", 3):
                Click(words[1], words[2], output);
                break;
            case ("press", 2) or ("release", 2) when Enum.TryParse(words[1], true, out KeyCode key) && Enum.IsDefined(key):
                if (words[0] == "press") Host.Press(key); else Host.Release(key);
                Play(1);
                break;
            case ("axis", 3) when (words[1] == "Horizontal" || words[1] == "Vertical") && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value):
                Host.SetAxis(words[1], value);
                Play(1);
                break;
            case ("wait", 2) when float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Play((int)Math.Round(seconds / FrameLength));
                break;
            case ("show", 1):
                Show(output);
                break;
            case ("where", 2):
                Where(words[1], output);
                break;
            default:
                output.WriteLine("unknown command: " + line.Trim());
                break;
        }
    }

    // A frame that loads a scene is followed by one more, in which the new scene wakes and starts.
    static void Play(int frames)
    {
        for (int i = 0; i < frames && !Host.QuitRequested; i++)
            if (Host.Frame(FrameLength)) Host.Frame(FrameLength);
    }

    // As a UI button does: a public method of a script on an active object.
    static void Click(string objectName, string methodName, TextWriter output)
    {
        var target = Host.Objects.FirstOrDefault(g => g.name == objectName && g.activeSelf);
        if (target == null)
        {
            output.WriteLine("no active object named " + objectName);
            return;
        }
        foreach (var script in target.GetComponents<MonoBehaviour>())
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if (method == null) continue;
            method.Invoke(script, null);
            Play(1);
            return;
        }
        output.WriteLine("no public method " + methodName + " on " + objectName);
    }

    static void Where(string objectName, TextWriter output)
    {
        var named = Host.Objects.Where(g => g.name == objectName).ToList();
        if (named.Count == 0) output.WriteLine("no object named " + objectName);
        foreach (var g in named)
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.00}, {2:0.00}){3}", g.name, g.transform.position.x, g.transform.position.y, g.activeSelf ? "" : " (hidden)"));
    }

    static void Show(TextWriter output)
    {
        var scene = SceneManager.GetActiveScene();
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0} ({1}), timeScale {2}", scene.name, scene.buildIndex, Time.timeScale));
        foreach (var g in Host.Objects)
        {
            var text = g.GetComponent<Text>();
            if (text != null) output.WriteLine("  " + g.name + ": \"" + text.text + "\"" + (g.activeSelf ? "" : " (hidden)"));
            if (g.name.EndsWith("Panel")) output.WriteLine("  " + g.name + ": " + (g.activeSelf ? "shown" : "hidden"));
            var image = g.GetComponent<Image>();
            if (image != null) output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0}: fill {1:0.00}", g.name, image.fillAmount));
        }
        var playing = Host.Objects.Where(g => g.GetComponent<AudioSource>()?.isPlaying == true || g.GetComponent<ParticleSystem>()?.isPlaying == true);
        output.WriteLine("  playing: " + (playing.Any() ? string.Join(", ", playing.Select(g => g.name)) : "nothing"));
    }
}
