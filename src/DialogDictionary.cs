/// <summary>
/// The round's texts in its language, following LanguageSetting.language.
/// </summary>
public class DialogDictionary {
  public static string currency { get { return teks("Rp", "$"); } }

  private static string teks(string indonesia, string english) {
    if (LanguageSetting.language.Equals("English")) {
      return english;
    }
    return indonesia;
  }
}
