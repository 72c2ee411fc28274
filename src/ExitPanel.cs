using UnityEngine;

public class ExitPanel : MonoBehaviour {
  public enum ExitState { disappear, appear }
  public static ExitState exitState;
  public static bool isWantToExit;
}
