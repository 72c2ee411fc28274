using UnityEngine;

public class GUIScale {
  /// <summary>
  /// The GUI rects are written for a 1280x720 screen; this scales them to the screen in use.
  /// </summary>
  public static void ResizeGUI() {
    GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 720f, 1));
  }
}
