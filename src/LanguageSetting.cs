/// <summary>
/// The round's language, "Indonesia" or "English", chosen before the quiz scene loads.
/// </summary>
public class LanguageSetting {
  public static string language = "Indonesia";
}
