using UnityEngine;

/// <summary>
/// Asks whether to leave the game: yes quits, no goes on with the round.
/// </summary>
public class ExitPanel : MonoBehaviour {
  public enum ExitState { disappear, appear }
  public static ExitState exitState;
  public static bool isWantToExit;

  void Start() {
    exitState = ExitState.disappear;
    isWantToExit = false;
  }

  void OnGUI() {
    if (exitState == ExitState.appear) {
      GUIScale.ResizeGUI();
      GUI.Label(new Rect(440, 200, 400, 50), DialogDictionary.exit);
      if (GUI.Button(new Rect(490, 260, 140, 50), DialogDictionary.yes)) {
        Application.Quit();
      }
      if (GUI.Button(new Rect(650, 260, 140, 50), DialogDictionary.no)) {
        exitState = ExitState.disappear;
      }
    }
  }
}
