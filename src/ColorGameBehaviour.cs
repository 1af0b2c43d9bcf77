/*
 * Turns a left click into a color guess. While the component is enabled, a click renders the
 * camera offscreen, reads the pixel under the mouse and names it by the nearest reference color.
 * That name is compared with currentColor, the day-night cycle resumes and the result goes to the
 * concept scene. Start disables the component, so a round begins when other code sets currentColor
 * and enables it; after one click it is disabled again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ColorGameBehaviour : MonoBehaviour
{
    private Camera camera;
    /// <summary>
    /// Reference RGBA values mapped to names. Several shades share one name, and alpha is 1 in
    /// every key.
    /// </summary>
    private Dictionary<Vector4, string> colors = new Dictionary<Vector4, string>()
    {
        {new Vector4(0f, 0f, 0f, 1f), "black"},
        {new Vector4(0f, 0f, 1f, 1f), "blue"},
        {new Vector4(0f, 1f, 1f, 1f), "blue"},
        {new Vector4(0f, 0.85f, 0.7f, 1f), "blue"},
        {new Vector4(0.75f, 0.87f, 0.9f, 1f), "blue"},
        {new Vector4(0f, 1f, 0f, 1f), "green"},
        {new Vector4(0f, 0.5f, 0f, 1f), "green"},
        {new Vector4(0.9f, 1f, 0.75f, 1f), "green"},
        {new Vector4(0.5f, 0.5f, 0.5f, 1f), "grey"},
        {new Vector4(1f, 0f, 0f, 1f), "red"},
        {new Vector4(0.7f, 0.37f, 0.31f, 1f), "red"},
        {new Vector4(1f, 1f, 1f, 1f), "white"},
        {new Vector4(1f, 0.92f, 0.016f, 1f), "yellow"},
        {new Vector4(1f, 1f, 0.55f, 1f), "yellow"},
        {new Vector4(0.5f, 0f, 0.5f, 1f), "purple"},
        {new Vector4(0.773f, 0.322f, 0.929f, 1f), "purple"},
        {new Vector4(0.5f, 0.25f, 0.1f, 1f), "brown"},
        {new Vector4(1f, 0.5f, 0f, 1f), "orange"},
        {new Vector4(1f, 0.737f, 0.078f, 1f), "orange"},
        {new Vector4(1f, 0.859f, 0.09f, 1f), "orange"},
        {new Vector4(1f, 0.1f, 0.6f, 1f), "pink"},
        {new Vector4(1f, 0.855f, 1f, 1f), "pink"},
    };
    public List<string> availableColors = new List<string>()
    {
        "blue",
        "white",
        "red",
        "yellow",
        "black",
        "grey",
        "purple",
        "orange",
        "brown",
        "pink",
        "green"
    };
    /// <summary>
    /// Filled only by Init, keyed by the English names; a second Init call would throw on duplicate
    /// keys.
    /// </summary>
    public Dictionary<string, string> availableTranslatedColors = new Dictionary<string, string>();
    public string currentColor;

    public static ColorGameBehaviour instance;
    public bool isActive;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        camera = GetComponent<Camera>();
        // Update ignores clicks until the component is enabled for a round.
        enabled = false;
    }

    void OnEnable()
    {
        isActive = true;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            TakeScreenshot();
        }
    }

    public void Init()
    {
        var text = string.Empty;
        foreach (var color in availableColors)
        {
            text += color + ", ";
        }
        // Drops the trailing ", ", so "blue, white, " becomes "blue, white"; an empty list would
        // make Remove throw.
        text = text.Remove(text.Length - 2, 2);
        
        var translatedText = LocalizationManager.instance.Translate(text, true);
        // Pairing by index relies on the translation keeping the same order and count of
        // comma-separated words.
        var translatedWords = translatedText.Split(new char[] { ',' });

        for (int i = 0; i < translatedWords.Length; i++)
        {
            // Trim strips the space that followed each comma.
            availableTranslatedColors.Add(availableColors[i], translatedWords[i].Trim());
        }
    }

    private void TakeScreenshot()
    {
        int width = Screen.width;
        int height = Screen.height;

        var renderTex = new RenderTexture(width, height, 24);

        camera.targetTexture = renderTex;

        var texture = new Texture2D(width, height, TextureFormat.RGB24, false);
        camera.Render();
        // ReadPixels copies from the active render texture, so this must follow Render and precede
        // the read.
        RenderTexture.active = renderTex;

        texture.ReadPixels(new Rect(0, 0, width, height), 0, 0);

        // Screen and texture coordinates both start bottom-left, so the mouse position indexes the
        // pixel directly.
        var col = texture.GetPixel((int)Input.mousePosition.x, (int)Input.mousePosition.y);
        var name = string.Empty;
        // Components lie in 0..1, so every real distance is at most 2 and the first entry always
        // beats 1000. For example, pixel (0.9, 0.1, 0.1) is about 0.17 from red (1, 0, 0).
        float shortestDistance = 1000;

        foreach (KeyValuePair<Vector4, string> pair in colors)
        {
            var distance = Vector4.Distance(col, pair.Key);
            if (distance < shortestDistance)
            {
                name = pair.Value;
                shortestDistance = distance;
            }
        }
        Debug.Log(col);
        Debug.Log(name);
        
        isActive = false;
        var color = currentColor;
        // Cleared before reporting; only the local copy keeps the round's target.
        currentColor = string.Empty;
        DayNightCycleBehaviour.instance.Continue();
        if (name.Equals(color))
        {
            ConceptSceneBehaviour.instance.continueText.text = "Success";
            ConceptSceneBehaviour.instance.Success(color);
        }
        else
        {
            ConceptSceneBehaviour.instance.Success(null);
        }
        
        // Detaches and frees both textures, since each click allocates new ones.
        camera.targetTexture = null;
        RenderTexture.active = null;
        Destroy(renderTex);
        Destroy(texture);
        enabled = false;
    }

    /// <summary>
    /// For example, 1920 by 1080 gives
    /// "&lt;dataPath&gt;/screenshots/screen_1920x1080_&lt;time&gt;.png"; nothing in this class
    /// calls it.
    /// </summary>
    public static string ScreenShotName(int width, int height)
    {
        return string.Format("{0}/screenshots/screen_{1}x{2}_{3}.png",
            Application.dataPath,
            width, height,
            System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }
}
