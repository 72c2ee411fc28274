using UnityEngine;

/// <summary>
/// The friend on the phone, who names the right letter and its text.
/// </summary>
public class PhoneFriendPanel : MonoBehaviour {
  public enum PhoneFriendState { disappear, appear }
  public static PhoneFriendState phoneFriendState;

  void Start() {
    phoneFriendState = PhoneFriendState.disappear;
  }

  void OnGUI() {
    if (phoneFriendState == PhoneFriendState.appear) {
      GUIScale.ResizeGUI();
      GUI.Label(new Rect(440, 200, 400, 50), DialogDictionary.friendSays + ": " + Millionaire.jawabanBenar + " (" + Millionaire.jawabanBenarIsi + ")");
    }
  }
}
