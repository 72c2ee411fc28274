using UnityEngine;

/// <summary>
/// Asks whether to stop and take the prize won so far: yes ends the round, no goes on with it.
/// </summary>
public class PassPanel : MonoBehaviour {
  public enum PassState { disappear, appear }
  public static PassState passState;
  public static bool isWantToPass;

  void Start() {
    passState = PassState.disappear;
    isWantToPass = false;
  }

  void OnGUI() {
    if (passState == PassState.appear) {
      GUIScale.ResizeGUI();
      GUI.Label(new Rect(440, 200, 400, 50), DialogDictionary.pass + " " + DialogDictionary.currency + " " + Millionaire.currentCash + "?");
      if (GUI.Button(new Rect(490, 260, 140, 50), DialogDictionary.yes)) {
        Application.LoadLevel("game over");
      }
      if (GUI.Button(new Rect(650, 260, 140, 50), DialogDictionary.no)) {
        passState = PassState.disappear;
      }
    }
  }
}
