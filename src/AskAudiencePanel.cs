using UnityEngine;

/// <summary>
/// The audience's vote, A to D in percent, worked out once each time the panel opens.
/// </summary>
public class AskAudiencePanel : MonoBehaviour {
  public enum AskAudienceState { disappear, appear }
  public static AskAudienceState askAudienceState;
  /// <summary>
  /// 1 to 3 as the questions get harder; the higher, the less sure the audience is.
  /// </summary>
  public static int levelSoal;
  private int[] suara;

  void Start() {
    askAudienceState = AskAudienceState.disappear;
  }

  void OnGUI() {
    if (askAudienceState != AskAudienceState.appear) {
      suara = null;
      return;
    }
    if (suara == null) {
      suara = hitungSuara(levelSoal);
    }
    GUIScale.ResizeGUI();
    GUI.Label(new Rect(440, 200, 400, 50), DialogDictionary.audienceVotes);
    for (int i = 0; i < 4; i++) {
      GUI.Label(new Rect(440 + 100 * i, 250, 100, 50), "ABCD"[i] + ": " + suara[i] + "%");
    }
  }

  /// <summary>
  /// The right letter gets 60-80 % at level 1, 40-60 % at level 2 and 25-45 % at level 3; the other
  /// three letters share the rest at random.
  /// </summary>
  public static int[] hitungSuara(int level) {
    int[] terendah = { 60, 40, 25 };
    int[] suara = new int[4];
    int benar = "ABCD".IndexOf(Millionaire.jawabanBenar);
    suara[benar] = Random.Range(terendah[level - 1], terendah[level - 1] + 21);
    int sisa = 100 - suara[benar], lain = 0;
    for (int i = 0; i < 4; i++) {
      if (i != benar) {
        lain++;
        suara[i] = lain < 3 ? Random.Range(0, sisa + 1) : sisa;
        sisa -= suara[i];
      }
    }
    return suara;
  }
}
