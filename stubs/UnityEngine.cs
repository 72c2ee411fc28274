// Stands in for the Unity engine: only the types and members that the game calls, under Unity's
// names. Nothing is rendered or heard: what is drawn is recorded and what is played is printed, for
// the example to show. stubs/Player.cs runs the frames.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
  public struct Vector2 {
    public float x, y;
    public static Vector2 zero;

    public Vector2(float x, float y) {
      this.x = x;
      this.y = y;
    }
  }

  public struct Vector3 {
    public float x, y, z;

    public Vector3(float x, float y, float z = 0) {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static implicit operator Vector2(Vector3 v) {
      return new Vector2(v.x, v.y);
    }
  }

  public struct Rect {
    public float x, y, width, height;

    public Rect(float x, float y, float width, float height) {
      this.x = x;
      this.y = y;
      this.width = width;
      this.height = height;
    }
  }

  public struct Matrix4x4 {
    public float m00, m11;

    public static Matrix4x4 Scale(Vector3 vector) {
      return new Matrix4x4 { m00 = vector.x, m11 = vector.y };
    }
  }

  // A colour is known here by its name alone, which the example prints.
  public struct Color {
    private string name;
    public static readonly Color yellow = new Color { name = "yellow" }, red = new Color { name = "red" },
      white = new Color { name = "white" }, green = new Color { name = "green" };

    public override string ToString() {
      return name;
    }
  }

  public enum TextAnchor { MiddleLeft, MiddleCenter, MiddleRight }
  public enum FontStyle { Normal, Bold }
  public enum KeyCode { None, Escape }
  public enum TouchPhase { Began, Ended }
  public enum EventType { MouseUp, KeyDown, Layout, Repaint }

  public class Event {
    public static Event current;
    public EventType type;
  }

  public class GUIStyleState {
    public Color textColor;
  }

  public class GUIStyle {
    public TextAnchor alignment;
    public GUIStyleState normal = new GUIStyleState();
    public int fontSize;
    public FontStyle fontStyle;
  }

  public class GUI {
    public static Matrix4x4 matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
    // What the last OnGUI pass drew: a label as its colour and text, a button as "button" and text.
    public static List<(Rect rect, string seen)> drawn = new List<(Rect, string)>();

    public static void Label(Rect position, string text, GUIStyle style = null) {
      drawn.Add((position, (style == null ? Color.white : style.normal.textColor) + " " + text));
    }

    // True once for a click inside the rect, the pointer taken into GUI space.
    public static bool Button(Rect position, string text) {
      drawn.Add((position, "button " + text));
      float x = Input.mousePosition.x / matrix.m00, y = Input.mousePosition.y / matrix.m11;
      if (Input.mouseUp && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height) {
        Input.mouseUp = false;
        return true;
      }
      return false;
    }
  }

  public class Screen {
    public static int width = 1280, height = 720;
  }

  public class Time {
    // A fixed step, exact in binary, so timers reach whole seconds exactly.
    public static float deltaTime = 1f / 32, time;
  }

  public class Random {
    private static System.Random random = new System.Random();

    public static int Range(int min, int max) {
      return random.Next(min, max);
    }
  }

  public class Debug {
    public static void Log(object message) {
      System.Console.WriteLine("log: " + message);
    }
  }

  public class Application {
    public static string loadedLevelName;
    internal static string levelToLoad;

    public static void LoadLevel(string name) {
      levelToLoad = name;
    }

    public static void Quit() {
      System.Console.WriteLine("quit");
      Player.ended = true;
    }
  }

  public struct Touch {
    public TouchPhase phase;
  }

  public class Input {
    public static Vector3 mousePosition;
    public static int touchCount;
    internal static bool mouseUp;
    internal static KeyCode keyDown;

    public static bool GetMouseButtonUp(int button) {
      return mouseUp;
    }

    public static bool GetKeyDown(KeyCode key) {
      return key == keyDown;
    }

    public static Touch GetTouch(int index) {
      return new Touch();
    }
  }

  public class GameObject {
    public string name;
    // Each object stands at a point of its own, away from every GUI rect.
    internal Vector3 point;
    internal List<Component> components = new List<Component>();

    public GameObject(string name) {
      this.name = name;
      point = new Vector3(2000 + 10 * Player.objects.Count, 2000);
      Player.objects.Add(this);
    }

    public static GameObject Find(string name) {
      return Player.objects.Find(g => g.name == name);
    }

    public T GetComponent<T>() where T : Component {
      return (T)components.Find(c => c is T);
    }

    public T AddComponent<T>() where T : Component, new() {
      T component = new T();
      component.gameObject = this;
      components.Add(component);
      return component;
    }
  }

  public class Component {
    public GameObject gameObject;
    public bool enabled = true;
  }

  public class SpriteRenderer : Component { }
  public class Collider2D : Component { }
  public class BoxCollider2D : Collider2D { }
  public class PolygonCollider2D : Collider2D { }
  public class GUIText : Component { }

  public class Camera : Component {
    public static Camera main = new Camera();

    public Vector3 ScreenToWorldPoint(Vector3 position) {
      return position;
    }
  }

  public struct RaycastHit2D {
    public Collider2D collider;
  }

  public class Physics2D {
    // Hits the enabled collider of the object standing at the origin.
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
      RaycastHit2D hit = new RaycastHit2D();
      foreach (GameObject g in Player.objects) {
        Collider2D collider = g.GetComponent<Collider2D>();
        if (collider != null && collider.enabled && g.point.x == origin.x && g.point.y == origin.y) {
          hit.collider = collider;
        }
      }
      return hit;
    }
  }

  public class AudioClip {
    public string name;
    public float length;
  }

  public class AudioSource : Component {
    public AudioClip clip;

    public void Play() {
      System.Console.WriteLine("sound: " + clip.name);
    }
  }

  public class MonoBehaviour : Component {
    internal bool started;

    public void StartCoroutine(System.Collections.IEnumerator routine) {
      Player.resume(routine);
    }
  }

  public class WaitForSeconds {
    internal float seconds;

    public WaitForSeconds(float seconds) {
      this.seconds = seconds;
    }
  }

  public class TextAsset {
    public string text;
  }

  public class Resources {
    // Reads path + ".json" from the Resources folder beside the program.
    public static T Load<T>(string path) where T : TextAsset, new() {
      return new T { text = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".json")) };
    }
  }

  public class JsonUtility {
    public static T FromJson<T>(string json) {
      return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }
  }
}
