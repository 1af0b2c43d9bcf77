/*
 * NUnit tests drive the game through the same scene and round helpers as the start. SetUp rebuilds
 * the scene before every test, so each test works on fresh components. The tests cover
 * translation, a hit, a miss after a hit, and the screenshot file name.
 */
using NUnit.Framework;
using UnityEngine;

public class ColorGameTests
{
    [SetUp]
    public void BuildScene()
    {
        Program.BuildScene();
    }

    [Test]
    public void InitPairsEachColourWithItsTrimmedTranslation()
    {
        ColorGameBehaviour.instance.Init();
        var translated = ColorGameBehaviour.instance.availableTranslatedColors;
        Assert.That(translated, Has.Count.EqualTo(11));
        Assert.That(translated["blue"], Is.EqualTo("azul"));
        Assert.That(translated["white"], Is.EqualTo("blanco"));
    }

    [Test]
    public void TranslateWholeTextAndUnknownWords()
    {
        Assert.That(LocalizationManager.instance.Translate("red, blue", false), Is.EqualTo("red, blue"));
        // With true, a known word is expected to be translated while an unknown one such as "cyan"
        // is kept as it is. With false, the whole text comes back unchanged.
        Assert.That(LocalizationManager.instance.Translate("cyan, red", true), Is.EqualTo("cyan, rojo"));
    }

    [Test]
    public void TapOnANearShadeSucceedsAndEndsTheRound()
    {
        // The colour (0, 0.8, 0.8) is not pure blue, yet it is expected to count as blue, so
        // matching accepts nearby shades.
        Program.PlayRound("blue", 0f, 0.8f, 0.8f);
        var game = ColorGameBehaviour.instance;
        var concept = ConceptSceneBehaviour.instance;
        Assert.That(concept.continueText.text, Is.EqualTo("Success"));
        Assert.That(concept.foundColors, Is.EqualTo(new[] { "blue" }));
        Assert.That(game.enabled || game.isActive, Is.False);
        Assert.That(game.currentColor, Is.Empty);
        Assert.That(DayNightCycleBehaviour.instance.enabled, Is.True);
    }

    [Test]
    public void MissAfterAMatchAsksToTryAgain()
    {
        Program.PlayRound("red", 0.9f, 0.1f, 0.1f);
        // Orange (1, 0.5, 0) is expected to miss green, so Success(null) overwrites the earlier
        // text while the list keeps only "red".
        Program.PlayRound("green", 1f, 0.5f, 0f);
        var concept = ConceptSceneBehaviour.instance;
        Assert.That(concept.continueText.text, Is.EqualTo("Try again"));
        Assert.That(concept.foundColors, Is.EqualTo(new[] { "red" }));
        Assert.That(DayNightCycleBehaviour.instance.enabled, Is.True);
    }

    [Test]
    public void ScreenShotNameHoldsSizeAndTime()
    {
        var name = ColorGameBehaviour.ScreenShotName(64, 48);
        Assert.That(name, Does.StartWith(Application.dataPath + "/screenshots/"));
        // The size comes first as 64x48, then the date and time joined by dashes.
        Assert.That(name, Does.Match(@"_64x48_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$"));
    }
}
