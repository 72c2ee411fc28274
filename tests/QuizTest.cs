using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Plays rounds through the example's scene and the stand-in player, reading the lines it prints.
public class QuizTest {
  /// <summary>
  /// Sends Console output to a fresh buffer for one action and returns its lines trimmed, which
  /// drops tampilkan's two-space indent and any trailing carriage return.
  /// </summary>
  static string[] keluaran(Action aksi) {
    StringWriter tulisan = new StringWriter();
    Console.SetOut(tulisan);
    aksi();
    return tulisan.ToString().Split('\n').Select(baris => baris.Trim()).ToArray();
  }

  static string[] mulai(string language = "English") {
    return keluaran(() => Contoh.mulai(language));
  }

  /// <summary>
  /// Every command prints a whole screen, so the result joins all screens in order, and
  /// Assert.Contains passes if any one of them has the line.
  /// </summary>
  static string[] jalan(params string[] perintah) {
    return keluaran(() => Array.ForEach(perintah, Contoh.perintah));
  }

  /// <summary>
  /// Reads the question shown at the moment, so call it only once that question has loaded; if the
  /// right answer is "C" this gives "click jawab_C".
  /// </summary>
  static string benar() {
    return "click jawab_" + Millionaire.jawabanBenar;
  }

  /// <summary>
  /// Picks A, or B when A is right, so the letter is always a wrong one.
  /// </summary>
  static string salah() {
    return "click jawab_" + (Millionaire.jawabanBenar == "A" ? "B" : "A");
  }

  /// <summary>
  /// A click that the round acts on plays a sound, so no sound line means it was ignored.
  /// </summary>
  static void tanpaSuara(string[] layar) {
    Assert.DoesNotContain(layar, baris => baris.StartsWith("sound:"));
  }

  [Theory]
  [InlineData("Indonesia", "Berapa hari dalam satu minggu?", "Rp 50.000", "Rp 1.000.000.000")]
  [InlineData("English", "How many days are in a week?", "$ 100", "$ 1.000.000")]
  public void startShowsFirstQuestionCountdownAndLadder(string language, string soal, string rung1, string rung15) {
    // Reset because the flag is static and an earlier round may have left it false. With "$ 100",
    // rung1.Split(' ')[0] is "$", so the expected line is "yellow $ 0".
    Admob.admobBannerHidden = true;
    string[] layar = mulai(language);
    Assert.Contains("sound: audioMulai", layar);
    Assert.Contains("banner shown", layar);
    Assert.Contains("yellow 30", layar);
    Assert.Contains("white " + soal, layar);
    Assert.Contains("white 8", layar);
    Assert.Contains("yellow " + rung1.Split(' ')[0] + " 0", layar);
    Assert.Contains("yellow " + rung1, layar);
    Assert.Contains("green " + rung15, layar);
  }

  [Fact]
  public void rightAnswersMoveUpTheLadder() {
    mulai();
    // For each question: the lock mark shows at once, after one second the correct mark and its
    // sound, and after another second no marks are left.
    for (int soal = 1; soal <= 3; soal++) {
      string huruf = Millionaire.jawabanBenar;
      Assert.Contains("marks: lock_" + huruf, jalan("click jawab_" + huruf));
      string[] layar = jalan("wait 1");
      Assert.Contains("sound: audioJawabanBenar", layar);
      Assert.Contains("marks: lock_" + huruf + " correct_" + huruf, layar);
      Assert.Contains("marks:", jalan("wait 1"));
    }
    string[] keempat = jalan("wait 0.1");
    Assert.Contains("white How many legs does a spider have?", keempat);
    Assert.Contains("yellow $ 300", keempat);
    Assert.Contains("yellow $ 500", keempat);
  }

  [Fact]
  public void wrongAnswerShowsRightChoiceAndStopsTheRound() {
    mulai();
    string huruf = Millionaire.jawabanBenar;
    string[] layar = jalan(salah(), "wait 1");
    Assert.Contains("sound: audioJawabanSalah", layar);
    Assert.Contains(layar, baris => baris.StartsWith("marks:") && baris.Contains("correct_" + huruf));
    Assert.Equal(RestartPanel.RestartState.appear, RestartPanel.restartState);
    tanpaSuara(jalan("click jawab_" + huruf, "click bantuan_fifty"));
  }

  [Fact]
  public void countdownTicksFromFiveOnEveryQuestionAndEndsTheRoundAtZero() {
    mulai();
    Assert.Contains("yellow 29", jalan("wait 1"));
    string[] lima = jalan("wait 24");
    Assert.Contains("red 5", lima);
    Assert.Contains("sound: audioTimer", lima);
    jalan(benar(), "wait 2");
    Assert.Contains("sound: audioTimer", jalan("wait 25"));
    Assert.Single(jalan("wait 7"), "sound: audioJawabanSalah");
    Assert.True(RestartPanel.isTimesUp);
    Assert.Equal(RestartPanel.RestartState.appear, RestartPanel.restartState);
    tanpaSuara(jalan(benar(), "click bantuan_fifty"));
  }

  [Fact]
  public void fiftyFiftyBlanksTwoWrongChoicesOnce() {
    mulai();
    string[] layar = jalan("click bantuan_fifty");
    Assert.Contains("sound: audioHelpFifty", layar);
    Assert.Contains("marks: disable_fifty", layar);
    Assert.Contains("white " + Millionaire.jawabanBenarIsi, layar);
    Assert.Equal(2, layar.Count(baris => baris == "white"));
    // The four choice texts follow the line "yellow D:" in draw order, so pilihan + i is choice i.
    // A blanked choice prints as just "white", and clicking it must do nothing.
    int pilihan = Array.IndexOf(layar, "yellow D:") + 1;
    for (int i = 0; i < 4; i++) {
      if (layar[pilihan + i] == "white") {
        tanpaSuara(jalan("click jawab_" + "ABCD"[i]));
      }
    }
    tanpaSuara(jalan("click bantuan_fifty"));
    jalan(benar(), "wait 2");
    Assert.DoesNotContain("white", jalan("wait 0.1"));
  }

  [Fact]
  public void fifteenRightAnswersEndWithGameOver() {
    mulai();
    string[] layar = null;
    for (int soal = 0; soal < 15; soal++) {
      layar = jalan(benar(), "wait 2");
    }
    Assert.Contains("banner hidden", layar);
    Assert.Contains("scene: game over", layar);
  }

  [Fact]
  public void phoneAndAudienceShowTheirAnswersUntilThePlayerAnswers() {
    mulai();
    string teman = "white Your friend says: " + Millionaire.jawabanBenar + " (" + Millionaire.jawabanBenarIsi + ")";
    Assert.Contains(teman, jalan("click bantuan_phones", "wait 0.1"));
    Assert.DoesNotContain(teman, jalan(benar()));
    jalan("wait 2");
    // In a line like "white A: 70%", Split(' ')[2] is "70%", which counts as 70.
    string[] suara = jalan("click bantuan_audience", "wait 0.1").Where(baris => baris.EndsWith("%")).ToArray();
    Assert.Equal(100, suara.Sum(baris => int.Parse(baris.Split(' ')[2].TrimEnd('%'))));
    // The votes are worked out once for each opening, so a later frame shows the same numbers.
    Assert.Equal(suara, jalan("wait 1").Where(baris => baris.EndsWith("%")));
    Assert.DoesNotContain(jalan(benar()), baris => baris.EndsWith("%"));
  }

  [Theory]
  [InlineData(1, 60, 80)]
  [InlineData(2, 40, 60)]
  [InlineData(3, 25, 45)]
  public void audienceIsLessSureAtHigherLevels(int level, int terendah, int tertinggi) {
    mulai();
    // Random.Range excludes its upper bound, so level 1 gives 60 to 80, which matches InRange's
    // inclusive limits.
    for (int i = 0; i < 200; i++) {
      int[] suara = AskAudiencePanel.hitungSuara(level);
      Assert.Equal(100, suara.Sum());
      Assert.True(suara.Min() >= 0);
      Assert.InRange(suara["ABCD".IndexOf(Millionaire.jawabanBenar)], terendah, tertinggi);
    }
  }

  [Fact]
  public void passShowsThePrizeAndYesEndsTheRound() {
    mulai();
    jalan(benar(), "wait 2");
    Assert.Contains("white Stop and take home $ 100?", jalan("click pass_button"));
    // Saying no closes the panel and leaves the round going, so the next answer still plays its
    // click sound.
    Assert.DoesNotContain("white Stop and take home $ 100?", jalan("click No"));
    Assert.Contains("sound: audioKlikJawaban", jalan(benar()));
    Assert.Contains("scene: game over", jalan("click pass_button", "click Yes"));
  }

  [Fact]
  public void escapeAsksToLeaveAndYesQuits() {
    mulai("Indonesia");
    Assert.Contains("white Keluar dari permainan?", jalan("press Escape"));
    Assert.DoesNotContain("white Keluar dari permainan?", jalan("click Tidak"));
    Assert.Contains("quit", jalan("press Escape", "click Ya"));
  }

  [Fact]
  public void restartSaysWhyAndPlayAgainStartsANewRound() {
    mulai();
    jalan(benar(), "wait 2", "click bantuan_phones");
    Assert.Contains("white Wrong answer!", jalan(salah(), "wait 1"));
    string[] baru = jalan("click Play again", "wait 0.1");
    Assert.Contains("white How many days are in a week?", baru);
    Assert.Contains("yellow $ 0", baru);
    Assert.Contains("sound: audioHelpPhone", jalan("click bantuan_phones"));
    // After a restart, 32 seconds pass the 30-second countdown, so the panel gives the time-out
    // reason.
    Assert.Contains("white Time is up!", jalan("wait 32"));
  }
}
