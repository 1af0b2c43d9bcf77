/*
 * Collects the outcome of each round: Awake publishes the single instance, and Success either adds
 * the found colour to the list or, on null, changes the button text.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ConceptSceneBehaviour : MonoBehaviour
{
    public Text continueText;
    public List<string> foundColors = new List<string>();

    public static ConceptSceneBehaviour instance;

    void Awake()
    {
        instance = this;
    }

    // A miss (null) replaces an earlier "Success" on the button.
    public void Success(string color)
    {
        if (color == null)
        {
            continueText.text = "Try again";
        }
        else
        {
            foundColors.Add(color);
        }
    }
}
