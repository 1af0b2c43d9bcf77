// The start, playing the engine's part: builds the scene, sends it messages, presses the mouse.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Everything goes on one GameObject so that GetComponent&lt;Camera&gt; from the game finds
    /// this camera. Awake is sent by hand because the stub's AddComponent runs none, and
    /// ConceptSceneBehaviour publishes its instance there. Awake is sent before Start.
    /// </summary>
    public static void BuildScene()
    {
        var scene = new GameObject();
        scene.AddComponent<Camera>();
        scene.AddComponent<ColorGameBehaviour>();
        scene.AddComponent<LocalizationManager>();
        scene.AddComponent<DayNightCycleBehaviour>();
        // The Text is created here because nothing else assigns continueText, and
        // ConceptSceneBehaviour writes to it.
        scene.AddComponent<ConceptSceneBehaviour>().continueText = new Text();
        scene.SendMessage("Awake");
        scene.SendMessage("Start");
    }

    // Starts a round as the game's other scripts would, shows the camera a colour, taps the centre.
    public static void PlayRound(string askedColor, float r, float g, float b)
    {
        var game = ColorGameBehaviour.instance;
        DayNightCycleBehaviour.instance.enabled = false;
        game.currentColor = askedColor;
        game.enabled = true;
        game.GetComponent<Camera>().backgroundColor = new Color(r, g, b);
        // This uses integer division, so the stub's 640 by 480 screen gives a tap at (320, 240).
        Input.mousePosition = new Vector3 { x = Screen.width / 2, y = Screen.height / 2 };
        Input.pressedMouseButton = 0;
        game.gameObject.SendMessage("Update");
        // The press is cleared to -1 so that a later Update sees no button, because the stub's
        // GetMouseButtonDown only compares against this field.
        Input.pressedMouseButton = -1;
    }

    static void Main(string[] args)
    {
        BuildScene();
        ColorGameBehaviour.instance.Init();
        foreach (var pair in ColorGameBehaviour.instance.availableTranslatedColors)
        {
            Console.WriteLine(pair.Key + ": " + pair.Value);
        }
        // Arguments are read in groups of four: colour name, r, g, b. A trailing partial group is
        // skipped; for example, 6 arguments play one round, since at i = 4 the test 7 < 6 fails.
        for (int i = 0; i + 3 < args.Length; i += 4)
        {
            PlayRound(args[i], float.Parse(args[i + 1]), float.Parse(args[i + 2]), float.Parse(args[i + 3]));
            Console.WriteLine("Asked " + args[i] + ": " + ConceptSceneBehaviour.instance.continueText.text);
        }
        Console.WriteLine("Found: " + string.Join(", ", ConceptSceneBehaviour.instance.foundColors));
    }
}
