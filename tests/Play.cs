using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's build settings afresh and drives them with the example's own commands.
static class Play
{
    public static void Start(int scene)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.SetError(TextWriter.Null);
        Host.Begin(Scenes.BuildOrder);
        if (scene != 0) Run("load " + scene);
    }

    // Runs the commands, one a line, and returns what they printed.
    public static string Run(string commands)
    {
        var output = new StringWriter();
        foreach (var line in commands.Split('\n')) Commands.Run(line, output);
        return output.ToString();
    }

    // Holds Space for `hold` seconds and lets go for `gap`, over and over, until done or `limit` seconds.
    public static bool Pump(Func<bool> done, float hold = 1f, float gap = 0.5f, float limit = 40f)
    {
        for (float t = 0f; t < limit && !done(); t += hold + gap)
            Run(FormattableString.Invariant($"press Space\nwait {hold}\nrelease Space\nwait {gap}"));
        return done();
    }

    public static GameObject Find(string name) => Host.Objects.First(g => g.name == name);
    public static string Text(string name) => Find(name).GetComponent<Text>().text;
    public static bool Shown(string name) => Find(name).activeSelf;
    public static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;
    public static Rigidbody2D Body(string name) => Find(name).GetComponent<Rigidbody2D>();
    public static float Fill => Find("ChargeBar").GetComponent<Image>().fillAmount;
}
