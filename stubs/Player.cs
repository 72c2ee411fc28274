// Stands in for the Unity player that runs a built game: it loads a scene by name and runs its
// frames, calling each script's messages as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
  public class Player {
    // The scenes that can be loaded, each the builder of its objects; asking for another ends the run.
    public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    public static List<GameObject> objects = new List<GameObject>();
    public static bool ended;
    private static List<(IEnumerator routine, float at)> coroutines = new List<(IEnumerator, float)>();

    // Static fields keep their values across loads.
    public static void load(string scene) {
      objects.Clear();
      coroutines.Clear();
      Application.loadedLevelName = scene;
      scenes[scene]();
    }

    // One frame: Start once on each new script, Update, the due coroutines that were waiting before
    // Update, and OnGUI once per GUI event: the click or key, if any, then layout and repaint. Input
    // lasts one frame; a scene asked for loads at the end.
    public static void frame() {
      Time.time += Time.deltaTime;
      List<MonoBehaviour> scripts = new List<MonoBehaviour>();
      foreach (GameObject g in objects) {
        foreach (Component c in g.components) {
          if (c is MonoBehaviour) {
            scripts.Add((MonoBehaviour)c);
          }
        }
      }
      foreach (MonoBehaviour s in scripts) {
        if (!s.started) {
          s.started = true;
          send(s, "Start");
        }
      }
      var waiting = coroutines.ToArray();
      foreach (MonoBehaviour s in scripts) {
        send(s, "Update");
      }
      foreach (var c in waiting) {
        if (Time.time >= c.at) {
          coroutines.Remove(c);
          resume(c.routine);
        }
      }
      List<EventType> events = new List<EventType> { EventType.Layout, EventType.Repaint };
      if (Input.mouseUp || Input.keyDown != KeyCode.None) {
        events.Insert(0, Input.mouseUp ? EventType.MouseUp : EventType.KeyDown);
      }
      foreach (EventType type in events) {
        Event.current = new Event { type = type };
        GUI.drawn.Clear();
        foreach (MonoBehaviour s in scripts) {
          send(s, "OnGUI");
        }
      }
      Input.mouseUp = false;
      Input.keyDown = KeyCode.None;
      Input.mousePosition = new Vector3();
      string level = Application.levelToLoad;
      Application.levelToLoad = null;
      if (level != null && scenes.ContainsKey(level)) {
        load(level);
      }
      else if (level != null) {
        Console.WriteLine("scene: " + level);
        ended = true;
      }
    }

    // Runs a coroutine to its next yield; WaitForSeconds(0) resumes it the next frame.
    internal static void resume(IEnumerator routine) {
      if (routine.MoveNext()) {
        WaitForSeconds wait = routine.Current as WaitForSeconds;
        coroutines.Add((routine, Time.time + (wait == null ? 0 : wait.seconds)));
      }
    }

    private static void send(MonoBehaviour script, string message) {
      MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      if (method != null) {
        method.Invoke(script, null);
      }
    }
  }
}
