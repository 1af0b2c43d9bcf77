// A stand-in for the Unity engine: only the members that src/ and the start call. It draws no scene.
global using Vector4 = System.Numerics.Vector4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// The body is empty, so nothing is removed, unlike Unity, which destroys the object.
    /// </summary>
    public static void Destroy(Object obj)
    {
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>()
    {
        return gameObject.components.OfType<T>().FirstOrDefault();
    }

    internal void Call(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public class Behaviour : Component
{
    private bool isEnabled = true;

    public bool enabled
    {
        get { return isEnabled; }
        // Setting this to false calls no OnDisable here, unlike Unity, which does.
        set
        {
            if (value && !isEnabled)
            {
                isEnabled = true;
                Call("OnEnable");
            }
            isEnabled = value;
        }
    }
}

public class MonoBehaviour : Behaviour
{
}

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();

    /// <summary>
    /// No Awake runs on the new component here, unlike Unity, which calls it at once.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            component.Call(methodName);
        }
    }
}

public class Camera : Behaviour
{
    public RenderTexture targetTexture;
    public Color backgroundColor;

    // The frame is the background colour.
    public void Render()
    {
        targetTexture.frame = backgroundColor;
    }
}

public class RenderTexture : Object
{
    public static RenderTexture active;
    internal Color frame;

    public RenderTexture(int width, int height, int depth)
    {
    }
}

public enum TextureFormat
{
    RGB24
}

public class Texture2D : Object
{
    private Color pixels;

    public Texture2D(int width, int height, TextureFormat format, bool mipChain)
    {
    }

    public void ReadPixels(Rect source, int destX, int destY)
    {
        pixels = RenderTexture.active.frame;
    }

    /// <summary>
    /// The one stored colour is returned whatever x and y are, unlike Unity, which reads the pixel
    /// at that spot.
    /// </summary>
    public Color GetPixel(int x, int y)
    {
        return pixels;
    }
}

public struct Rect
{
    public Rect(float x, float y, float width, float height)
    {
    }
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b)
    {
        this.r = r;
        this.g = g;
        this.b = b;
        a = 1f;
    }

    public static implicit operator Vector4(Color c)
    {
        return new Vector4(c.r, c.g, c.b, c.a);
    }

    public override string ToString()
    {
        return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }
}

public struct Vector3
{
    public float x, y, z;
}

public static class Input
{
    public static Vector3 mousePosition;
    // The button that went down this frame, -1 for none.
    public static int pressedMouseButton = -1;

    public static bool GetMouseButtonDown(int button)
    {
        return button == pressedMouseButton;
    }
}

public static class Screen
{
    public static int width = 640, height = 480;
}

public static class Application
{
    public static string dataPath = System.IO.Path.GetFullPath("Assets");
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}
