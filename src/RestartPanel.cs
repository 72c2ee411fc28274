using UnityEngine;

/// <summary>
/// Says why the round is lost and offers to play again, which loads the quiz scene anew.
/// </summary>
public class RestartPanel : MonoBehaviour {
  public enum RestartState { disappear, appear }
  public static RestartState restartState;
  public static bool isTimesUp;

  void Start() {
    restartState = RestartState.disappear;
    isTimesUp = false;
  }

  void OnGUI() {
    if (restartState == RestartState.appear) {
      GUIScale.ResizeGUI();
      GUI.Label(new Rect(440, 200, 400, 50), isTimesUp ? DialogDictionary.timeIsUp : DialogDictionary.wrongAnswer);
      if (GUI.Button(new Rect(570, 260, 140, 50), DialogDictionary.playAgain)) {
        Application.LoadLevel(Application.loadedLevelName);
      }
    }
  }
}
