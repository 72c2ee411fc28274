/*
 * Runs one quiz game of up to 15 questions: each level draws a random question from that level's
 * pool, OnGUI draws it with its four options, a countdown and the prize ladder, and Update turns
 * clicks or taps on named colliders into answers, help requests, pass or exit. Start resets the
 * scene sprites, picks the prize list by language and builds the question set before the first
 * generateSoal. An answer runs playerAnswer, which either raises nomorCurrentSoal and loads the
 * next question or shows the restart panel. Other panels are driven only through their public
 * static state fields, and this class exposes its own progress and correct answer as public
 * statics.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Needs scene objects found by name: jawab_A to jawab_D with BoxCollider2D, lock_ and correct_ A
/// to D with SpriteRenderer, and bantuan_ and disable_ for phones, fifty and audience;
/// GameObject.Find returns null for a missing name, and the component access then throws.
/// </summary>
public class Millionaire : MonoBehaviour {
  public Vector3 offset;
  private Camera cam;
  public AudioClip audioClipDefault;
  /// <summary>
  /// Prize ladder chosen in Start by language; entry i is the prize won after answering question
  /// i+1 correctly.
  /// </summary>
  private string[] cash;
  /// <summary>
  /// Zero-based index of the question being played, which also equals the number answered correctly
  /// so far; Start sets it back to 0.
  /// </summary>
  public static int nomorCurrentSoal;
  public AudioClip backgroundMusic, audioMulai, audioJawabanBenar, audioJawabanSalah, audioKlikJawaban, audioHelpPhone, audioHelpAudience, audioHelpFifty;

  /// <summary>
  /// Each character builds the names jawab_X, lock_X and correct_X for one answer slot.
  /// </summary>
  private string availableAnswer = "ABCD";
  private int nomorSoal;
  private string stringSoal;

  /// <summary>
  /// jawabanBenar holds the correct letter, and jawabanBenarIsi holds the text of that option; both
  /// are set in generateSoal.
  /// </summary>
  public static string jawabanBenar, jawabanBenarIsi;
  private string jawabanUser, pilihBantuan;
  /// <summary>
  /// Suffixes joined to "bantuan_" and "disable_" to find each help button and its used marker.
  /// </summary>
  private string[] bantuan = { "phones", "fifty", "audience" };
  /// <summary>
  /// Both ladders have 15 entries, matching the 15-question limit checked in generateSoal.
  /// </summary>
  private string[] cashRp = { "50.000", "125.000", "250.000", "500.000", "1.000.000", "2.000.000", "4.000.000",
    "8.000.000", "16.000.000", "32.000.000", "64.000.000", "125.000.000", "250.000.000", "500.000.000", "1.000.000.000" };
  private string[] cashUSD = { "100", "200", "300", "500", "1.000", "2.000", "4.000", "8.000", "16.000", "32.000",
    "64.000", "125.000", "250.000", "500.000", "1.000.000" };

  public static string currentCash = "0";

  public GUIText myGuiText;

  private GameObject gameObjectTemp;
  private System.Collections.Generic.List<int> latestSoal = new System.Collections.Generic.List<int>();
  private Vector3[] vectorTransformPosition;
  private SpriteRenderer lockRender;
  private bool bantuanFiftyActive, isPaused;

  /// <summary>
  /// Seconds left; generateSoal sets it back to 31, so the first frame shows 31 before truncation
  /// brings it to 30.
  /// </summary>
  private float timer = 31;
  /// <summary>
  /// Option texts with index 0 for A; the fifty-fifty help blanks two of them.
  /// </summary>
  private string[] jawaban = new string[4];
  private MySoal daftarSoal = new MySoal();

  public AudioClip audioTimer;
  private bool isTickSoundPlay, isTimeUpAudioPlay;

  // Use this for initialization
  void Start() {
    isTickSoundPlay = false;
    isTimeUpAudioPlay = false;
    currentCash = "0";
    nomorCurrentSoal = 0;
    // Hides lock, correct and used-help sprites that may be enabled in the scene.
    resetJawaban();
    resetBantuan();
    if (LanguageSetting.language.Equals("Indonesia")) {
      cash = cashRp;
    } else if (LanguageSetting.language.Equals("English")) {
      cash = cashUSD;
    }
    // Must run before playSoundThenGenerateSoal, because generateSoal reads
    // daftarSoal.selectedSoal.
    daftarSoal.createSoal(LanguageSetting.language);
    playSoundThenGenerateSoal();
  }

  void OnGUI() {
    GUIScale.ResizeGUI();
    if (!isPaused && Event.current.type == EventType.Repaint) {
      // OnGUI runs once per GUI event, and a frame has one repaint, so only that call takes the
      // frame's time.
      timer -= Time.deltaTime;
    }

    // Nothing but generateSoal raises the timer again, so once it reaches zero, timeIsUp runs on
    // every later OnGUI call.
    if (timer <= 0) {
      timer = 0;
      timeIsUp();
    }

    // The cast truncates: 5.9 becomes 5 and is drawn red. Since the timer never exceeds 31, the %
    // 60 leaves the value unchanged.
    int countSecond = (int)timer % 60;

    GUIStyle labelStyle = new GUIStyle();
    labelStyle.alignment = TextAnchor.MiddleCenter;
    if (countSecond > 5) {
      labelStyle.normal.textColor = Color.yellow;
    }
    else {
      // The tick flag is cleared with each new question, so the tick clip starts at most once per
      // question.
      playTick();
      labelStyle.normal.textColor = Color.red;
    }
    labelStyle.fontSize = 40;
    GUI.Label(new Rect(-50, -100, 200, 300), "" + countSecond, labelStyle);

    GUIStyle style = new GUIStyle();
    style.alignment = TextAnchor.MiddleCenter;
    style.normal.textColor = Color.white;
    if (stringSoal.Length > 50) {
      style.fontSize = 25;
    }
    else {
      style.fontSize = 30;
    }
    GUI.Label(new Rect(340, 360, 200, 300), stringSoal, style);

    style.alignment = TextAnchor.MiddleLeft;
    // Only option A's length picks the font size for all four options.
    if (jawaban[0].Length > 15) {
      style.fontSize = 25;
    }
    else {
      style.fontSize = 30;
    }
    style.normal.textColor = Color.yellow;
    GUI.Label(new Rect(100, 460, 200, 300), "A: ", style);
    GUI.Label(new Rect(510, 460, 200, 300), "B: ", style);
    GUI.Label(new Rect(100, 535, 200, 300), "C: ", style);
    GUI.Label(new Rect(510, 535, 200, 300), "D: ", style);
    style.normal.textColor = Color.white;
    GUI.Label(new Rect(150, 460, 200, 300), jawaban[0], style);
    GUI.Label(new Rect(560, 460, 200, 300), jawaban[1], style);
    GUI.Label(new Rect(150, 535, 200, 300), jawaban[2], style);
    GUI.Label(new Rect(560, 535, 200, 300), jawaban[3], style);

    // Shows the prize already won: with nomorCurrentSoal 3, three answers are correct and cash[2]
    // is shown. It stays "0" until the first correct answer.
    if (nomorCurrentSoal > 0) {
      currentCash = cash[nomorCurrentSoal - 1];
    }
    GUIStyle currentCashStyle = new GUIStyle();
    currentCashStyle.fontSize = 40;
    currentCashStyle.alignment = TextAnchor.MiddleRight;
    currentCashStyle.normal.textColor = Color.yellow;
    GUI.Label(new Rect(1050, -100, 200, 300), DialogDictionary.currency + " " + currentCash, currentCashStyle);

    // Draws the ladder from the top prize down, 35 px apart: index 14 at y 55 and index 0 at y
    // 545. Rows 5, 10 and 15 are bold green, and the row for the question in play is yellow.
    int posisiY = 55;
    for (int i = (cash.Length - 1); i >= 0; i--) {
      if ((i + 1) % 5 == 0) {
        if (i == nomorCurrentSoal) {
          currentCashStyle.normal.textColor = Color.yellow;
        }
        else {
          currentCashStyle.normal.textColor = Color.green;
        }
        currentCashStyle.fontStyle = FontStyle.Bold;
      }
      else {
        if (i == nomorCurrentSoal) {
          currentCashStyle.normal.textColor = Color.yellow;
        }
        else {
          currentCashStyle.normal.textColor = Color.white;
        }
        currentCashStyle.fontStyle = FontStyle.Normal;
      }
      currentCashStyle.fontSize = 25;
      GUI.Label(new Rect(1050, posisiY, 200, 300), DialogDictionary.currency + " " + cash[i], currentCashStyle);
      posisiY += 35;
    }

    currentCashStyle.normal.textColor = Color.white;
    GUI.Label(new Rect(500, 610, 200, 300), "Loading Ads...", currentCashStyle);
  }

  void Update() {
    // The flag is cleared right after the call, so the banner is shown once each time another
    // script marks it hidden.
    if (Admob.admobBannerHidden) {
      Admob.showBanner();
      Admob.admobBannerHidden = false;
    }

    // A zero-direction ray at the pointer's world position returns the collider under it. Names
    // are matched with Contains, in the order jawab, bantuan, pass_button.
    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
    if (hit.collider != null) {
      if (hit.collider.gameObject.name.Contains("jawab")) {
        if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
          // Drops the six characters of "jawab_" to keep the letter, e.g. "jawab_C" gives "C".
          jawabanUser = hit.collider.gameObject.name.Substring(6);
          // Turning off the answer colliders first keeps a second release from starting another
          // playerAnswer.
          enableClick(false);
          StartCoroutine(playerAnswer());
        }
      }
      else if (hit.collider.gameObject.name.Contains("bantuan")) {
        if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
          pilihBantuan = hit.collider.gameObject.name;
          StartCoroutine(tampilkanBantuan(pilihBantuan));
        }
      }
      else if (hit.collider.gameObject.name.Contains("pass_button")) {
        if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
          Debug.Log("pass");
          passGame();
        }
      }
    }
    else {
      // Escape is read only when the pointer is over no collider.
      if (Input.GetKeyDown(KeyCode.Escape)) {
        exitGame();
      }
    }
  }

  /// <summary>
  /// The question is set up and the timer starts before the intro clip plays; the code does not
  /// wait for the clip to end.
  /// </summary>
  void playSoundThenGenerateSoal() {
    generateSoal();
    gameObject.GetComponent<AudioSource>().clip = audioMulai;
    gameObject.GetComponent<AudioSource>().Play();
  }

  void generateSoal() {
    // After the 15th correct answer nomorCurrentSoal is 15, so the game over scene loads, and the
    // return keeps the 15-entry pool from being indexed past its end.
    if ((nomorCurrentSoal + 1) > 15) {
      Admob.bannerView.Hide();
      Application.LoadLevel("game over");
      return;
    }
    isPaused = false;
    isTickSoundPlay = false;
    timer = 31;
    enableClick(true);
    int panjangArraySoal = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal.Length;
    // The integer Random.Range excludes its upper bound, so the index runs from 0 to the pool
    // length minus 1.
    int randomNumber = Random.Range(0, panjangArraySoal); // generate random soal

    stringSoal = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal[randomNumber].isi_soal;
    jawaban[0] = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal[randomNumber].pilihanA;
    jawaban[1] = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal[randomNumber].pilihanB;
    jawaban[2] = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal[randomNumber].pilihanC;
    jawaban[3] = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal[randomNumber].pilihanD;
    jawabanBenar = daftarSoal.selectedSoal.daftarSemuaSoal[nomorCurrentSoal].soal[randomNumber].jawaban;
    // If jawabanBenar is not one of A to D, jawabanBenarIsi keeps its previous value.
    string[] jabToChar = { "A", "B", "C", "D" };
    for (int i = 0; i < jabToChar.Length; i++) {
      if (jawabanBenar.Equals(jabToChar[i])) {
        jawabanBenarIsi = jawaban[i];
      }
    }    
  }

  IEnumerator tampilkanBantuan(string bantuan) {

    ExitPanel.exitState = ExitPanel.ExitState.disappear;
    RestartPanel.restartState = RestartPanel.RestartState.disappear;

    // Turns off the clicked help's collider; nothing in this class turns it back on, so each help
    // works once per game.
    GameObject.Find(bantuan).GetComponent<PolygonCollider2D>().enabled = false;

    if (bantuan.Equals("bantuan_fifty")) {
      gameObject.GetComponent<AudioSource>().clip = audioHelpFifty;
      gameObject.GetComponent<AudioSource>().Play();
      PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
      AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
      GameObject.Find("disable_fifty").GetComponent<SpriteRenderer>().enabled = true;
      // This local array of letters shadows the field, so the option texts are reached through
      // this.jawaban.
      string[] jawaban = { "A", "B", "C", "D" };
      int jumlahDihapus = 0;
      int previousI = 0;
      // Retries random picks until two wrong options are removed. Rejecting the index just removed
      // keeps the two distinct. Because previousI starts at 0, A cannot be the first pick. Example
      // with B correct: 3 removes D, then 0 removes A.
      while (jumlahDihapus < 2) {
        int i = Random.Range(0, jawaban.Length);
        if (!jawaban[i].Equals(jawabanBenar) && i != previousI) {
          this.jawaban[i] = "";
          // The removed slot's collider stays off only until the next generateSoal calls
          // enableClick(true).
          GameObject.Find("jawab_" + jawaban[i]).GetComponent<BoxCollider2D>().enabled = false;
          previousI = i;
          jumlahDihapus++;
        }
      }
    }
    else if (bantuan.Equals("bantuan_phones")) {
      gameObject.GetComponent<AudioSource>().clip = audioHelpPhone;
      gameObject.GetComponent<AudioSource>().Play();
      // Suspends the coroutine until a later frame before the panel states change.
      yield return new WaitForSeconds(0);
      GameObject.Find("disable_phones").GetComponent<SpriteRenderer>().enabled = true;
      AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
      PassPanel.passState = PassPanel.PassState.disappear;
      PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.appear;
    }
    else if (bantuan.Equals("bantuan_audience")) {
      gameObject.GetComponent<AudioSource>().clip = audioHelpAudience;
      gameObject.GetComponent<AudioSource>().Play();
      yield return new WaitForSeconds(0);

      // Questions 1 to 4 give level 1, 5 to 9 level 2, and 10 to 15 level 3, counting from
      // nomorCurrentSoal + 1.
      if ((nomorCurrentSoal + 1) >= 5 && (nomorCurrentSoal + 1) < 10) {
        AskAudiencePanel.levelSoal = 2;
      }
      else if ((nomorCurrentSoal + 1) >= 10) {
        AskAudiencePanel.levelSoal = 3;
      }
      else {
        AskAudiencePanel.levelSoal = 1;
      }

      GameObject.Find("disable_audience").GetComponent<SpriteRenderer>().enabled = true;
      PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
      PassPanel.passState = PassPanel.PassState.disappear;
      AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.appear;
    }
  }

  IEnumerator playerAnswer() {
    PassPanel.passState = PassPanel.PassState.disappear;
    PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
    AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;

    // Freezes the timer while the locked answer is being judged.
    isPaused = true;
    GameObject.Find("lock_" + jawabanUser).GetComponent<SpriteRenderer>().enabled = true;
    gameObject.GetComponent<AudioSource>().clip = audioKlikJawaban;
    gameObject.GetComponent<AudioSource>().Play();
    // Waits for the click clip to finish before revealing the correct answer.
    yield return new WaitForSeconds(gameObject.GetComponent<AudioSource>().clip.length);
    gameObject.GetComponent<AudioSource>().clip = audioClipDefault;
    GameObject.Find("correct_" + jawabanBenar).GetComponent<SpriteRenderer>().enabled = true;

    if (jawabanUser.Equals(jawabanBenar)) {
      gameObject.GetComponent<AudioSource>().clip = audioJawabanBenar;
      gameObject.GetComponent<AudioSource>().Play();
      yield return new WaitForSeconds(gameObject.GetComponent<AudioSource>().clip.length);
      // The index must rise before playSoundThenGenerateSoal so that the next level's pool is
      // used, and resetJawaban clears this question's lock and correct sprites first.
      nomorCurrentSoal++;
      resetJawaban();
      playSoundThenGenerateSoal();
    }
    else {
      // The timer stays frozen and all inputs are turned off, so the restart panel is the only way
      // on.
      isPaused = true;
      gameObject.GetComponent<AudioSource>().clip = audioJawabanSalah;
      gameObject.GetComponent<AudioSource>().Play();
      enableClick(false);
      enableBantuan(false);
      PassPanel.passState = PassPanel.PassState.disappear;
      PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
      AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
      RestartPanel.restartState = RestartPanel.RestartState.appear;
    }
  }

  void timeIsUp() {
    RestartPanel.isTimesUp = true;
    // Guards the clip because timeIsUp repeats on every GUI event. Only Start clears the flag.
    if (!isTimeUpAudioPlay) {
      gameObject.GetComponent<AudioSource>().clip = audioJawabanSalah;
      gameObject.GetComponent<AudioSource>().Play();
      isTimeUpAudioPlay = true;
    }
    enableClick(false);
    enableBantuan(false);
    PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
    AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
    ExitPanel.exitState = ExitPanel.ExitState.disappear;
    PassPanel.passState = PassPanel.PassState.disappear;
    RestartPanel.restartState = RestartPanel.RestartState.appear;
  }

  /// <summary>
  /// Only asks PassPanel to show and confirm; the question and timer are left as they are.
  /// </summary>
  void passGame() {
    PassPanel.isWantToPass = true;
    PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
    AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
    ExitPanel.exitState = ExitPanel.ExitState.disappear;
    PassPanel.passState = PassPanel.PassState.appear;
  }

  void exitGame() {
    ExitPanel.isWantToExit = true;
    PhoneFriendPanel.phoneFriendState = PhoneFriendPanel.PhoneFriendState.disappear;
    AskAudiencePanel.askAudienceState = AskAudiencePanel.AskAudienceState.disappear;
    PassPanel.passState = PassPanel.PassState.disappear;
    ExitPanel.exitState = ExitPanel.ExitState.appear;
  }

  /// <summary>
  /// Turns the four answer colliders on or off together by name.
  /// </summary>
  void enableClick(bool enabled) {
    for (int i = 0; i < availableAnswer.Length; i++) {
      if (enabled) {
        GameObject.Find("jawab_" + availableAnswer[i]).GetComponent<BoxCollider2D>().enabled = true;
      }
      else {
        GameObject.Find("jawab_" + availableAnswer[i]).GetComponent<BoxCollider2D>().enabled = false;
      }
    }
  }

  /// <summary>
  /// Turns all three help colliders on or off, whether or not that help was already used.
  /// </summary>
  void enableBantuan(bool enabled) {
    for (int i = 0; i < bantuan.Length; i++) {
      if (enabled) {
        GameObject.Find("bantuan_" + bantuan[i]).GetComponent<PolygonCollider2D>().enabled = true;
      }
      else {
        GameObject.Find("bantuan_" + bantuan[i]).GetComponent<PolygonCollider2D>().enabled = false;
      }
    }
  }

  void resetJawaban() {
    for (int i = 0; i < availableAnswer.Length; i++) {
      GameObject.Find("lock_" + availableAnswer[i]).GetComponent<SpriteRenderer>().enabled = false;
      GameObject.Find("correct_" + availableAnswer[i]).GetComponent<SpriteRenderer>().enabled = false;
    }
  }

  void resetBantuan() {
    for (int i = 0; i < bantuan.Length; i++) {
      GameObject.Find("disable_" + bantuan[i]).GetComponent<SpriteRenderer>().enabled = false;
    }
  }

  /// <summary>
  /// Plays the current clip, waits its length, then sets the default clip without playing it.
  /// </summary>
  IEnumerator playSoundThenSetDefault() {
    gameObject.GetComponent<AudioSource>().Play();
    yield return new WaitForSeconds(gameObject.GetComponent<AudioSource>().clip.length);
    gameObject.GetComponent<AudioSource>().clip = audioClipDefault;
  }

  /// <summary>
  /// Same as above, but it first loads the wrong-answer clip.
  /// </summary>
  IEnumerator playWrongAnswerSoundThenSetDefault() {
    gameObject.GetComponent<AudioSource>().clip = audioJawabanSalah;
    gameObject.GetComponent<AudioSource>().Play();
    yield return new WaitForSeconds(gameObject.GetComponent<AudioSource>().clip.length);
    gameObject.GetComponent<AudioSource>().clip = audioClipDefault;
  }

  /// <summary>
  /// Sets the flag after the first call, so later calls in the same question do not restart the
  /// tick clip.
  /// </summary>
  void playTick() {
    if (!isTickSoundPlay) {
      gameObject.GetComponent<AudioSource>().clip = audioTimer;
      gameObject.GetComponent<AudioSource>().Play();
    }
    isTickSoundPlay = true;
  }
}
