using UnityEngine;

public class PassPanel : MonoBehaviour {
  public enum PassState { disappear, appear }
  public static PassState passState;
  public static bool isWantToPass;
}
