using UnityEngine;

public class AskAudiencePanel : MonoBehaviour {
  public enum AskAudienceState { disappear, appear }
  public static AskAudienceState askAudienceState;
  public static int levelSoal;
}
