using UnityEngine;

public class RestartPanel : MonoBehaviour {
  public enum RestartState { disappear, appear }
  public static RestartState restartState;
  public static bool isTimesUp;
}
