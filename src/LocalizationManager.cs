using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class LocalizationManager : MonoBehaviour
{
    // English to Spanish, the game's one other language.
    private Dictionary<string, string> translations = new Dictionary<string, string>()
    {
        {"blue", "azul"},
        {"white", "blanco"},
        {"red", "rojo"},
        {"yellow", "amarillo"},
        {"black", "negro"},
        {"grey", "gris"},
        {"purple", "morado"},
        {"orange", "naranja"},
        {"brown", "marrón"},
        {"pink", "rosa"},
        {"green", "verde"}
    };

    public static LocalizationManager instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A list is translated item by item, its separators kept. Text with no translation stays.
    /// </summary>
    public string Translate(string text, bool isCommaSeparatedList)
    {
        if (isCommaSeparatedList)
        {
            return Regex.Replace(text, @"[^,\s]([^,]*[^,\s])?", item => Translate(item.Value, false));
        }
        string translated;
        return translations.TryGetValue(text, out translated) ? translated : text;
    }
}
