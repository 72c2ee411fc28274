/// <summary>
/// The round's texts in its language, following LanguageSetting.language.
/// </summary>
public class DialogDictionary {
  /// <summary>
  /// Each property looks up the language every time it is read, so a change to
  /// LanguageSetting.language shows on the next OnGUI pass without reloading the scene.
  /// </summary>
  public static string currency => teks("Rp", "$");
  public static string friendSays => teks("Kata teman Anda", "Your friend says");
  public static string audienceVotes => teks("Suara penonton", "The audience votes");
  public static string pass => teks("Berhenti dan bawa pulang", "Stop and take home");
  public static string exit => teks("Keluar dari permainan?", "Leave the game?");
  public static string yes => teks("Ya", "Yes");
  public static string no => teks("Tidak", "No");
  public static string timeIsUp => teks("Waktu habis!", "Time is up!");
  public static string wrongAnswer => teks("Jawaban salah!", "Wrong answer!");
  public static string playAgain => teks("Main lagi", "Play again");

  private static string teks(string indonesia, string english) {
    // Only the exact, case-sensitive "English" selects English, and every other value gives the
    // Indonesian text.
    if (LanguageSetting.language.Equals("English")) {
      return english;
    }
    return indonesia;
  }
}
