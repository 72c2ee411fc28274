using UnityEngine;

public class PhoneFriendPanel : MonoBehaviour {
  public enum PhoneFriendState { disappear, appear }
  public static PhoneFriendState phoneFriendState;
}
