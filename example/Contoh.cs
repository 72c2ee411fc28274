// Starts the game on the engine stand-in in stubs/, doing the engine's part: it builds the quiz scene
// as the Unity scene holds it, runs its frames, takes typed commands and prints what is drawn.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Contoh {
  static void Main(string[] args) {
    mulai(args.Length > 0 ? args[0] : "Indonesia");
    string baris;
    while (!Player.ended && (baris = Console.ReadLine()) != null) {
      perintah(baris);
    }
  }

  /// <summary>
  /// Plays the language menu's part, loads the quiz scene and shows its first frame.
  /// </summary>
  public static void mulai(string language) {
    LanguageSetting.language = language;
    Player.ended = false;
    Player.scenes["quiz"] = buatScene;
    Player.load("quiz");
    Player.frame();
    tampilkan();
  }

  /// <summary>
  /// The quiz scene's objects. Each AudioClip field gets a blank, silent placeholder clip one second
  /// long, named after the field, as the Inspector would assign it.
  /// </summary>
  public static void buatScene() {
    GameObject kuis = new GameObject("Millionaire");
    kuis.AddComponent<AudioSource>();
    Millionaire millionaire = kuis.AddComponent<Millionaire>();
    foreach (FieldInfo field in typeof(Millionaire).GetFields()) {
      if (field.FieldType == typeof(AudioClip)) {
        field.SetValue(millionaire, new AudioClip { name = field.Name, length = 1 });
      }
    }
    foreach (char huruf in "ABCD") {
      new GameObject("jawab_" + huruf).AddComponent<BoxCollider2D>();
      new GameObject("lock_" + huruf).AddComponent<SpriteRenderer>();
      new GameObject("correct_" + huruf).AddComponent<SpriteRenderer>();
    }
    foreach (string bantuan in new string[] { "fifty", "phones", "audience" }) {
      new GameObject("bantuan_" + bantuan).AddComponent<PolygonCollider2D>();
      new GameObject("disable_" + bantuan).AddComponent<SpriteRenderer>();
    }
    new GameObject("pass_button").AddComponent<BoxCollider2D>();
    new GameObject("PhoneFriendPanel").AddComponent<PhoneFriendPanel>();
    new GameObject("AskAudiencePanel").AddComponent<AskAudiencePanel>();
    new GameObject("PassPanel").AddComponent<PassPanel>();
    new GameObject("ExitPanel").AddComponent<ExitPanel>();
    new GameObject("RestartPanel").AddComponent<RestartPanel>();
  }

  /// <summary>
  /// Runs one typed command, "click NAME", "press KEY" or "wait SECONDS", then prints the screen.
  /// A click lasts one frame, at the scene object NAME, else at the GUI button drawn with that text.
  /// </summary>
  public static void perintah(string baris) {
    string[] kata = baris.Trim().Split(' ', 2);
    if (kata[0] == "click") {
      foreach (var gambar in GUI.drawn) {
        if (gambar.seen == "button " + kata[1]) {
          Input.mousePosition = new Vector3((gambar.rect.x + gambar.rect.width / 2) * GUI.matrix.m00, (gambar.rect.y + gambar.rect.height / 2) * GUI.matrix.m11);
        }
      }
      GameObject target = GameObject.Find(kata[1]);
      if (target != null) {
        Input.mousePosition = target.point;
      }
      Input.mouseUp = true;
      Player.frame();
    }
    else if (kata[0] == "press") {
      Input.keyDown = Enum.Parse<KeyCode>(kata[1]);
      Player.frame();
    }
    else if (kata[0] == "wait") {
      for (float detik = float.Parse(kata[1], CultureInfo.InvariantCulture); detik > 0 && !Player.ended; detik -= Time.deltaTime) {
        Player.frame();
      }
    }
    tampilkan();
  }

  /// <summary>
  /// The screen as last drawn: each label's colour and text, each button, and the marks shown.
  /// </summary>
  static void tampilkan() {
    foreach (var gambar in GUI.drawn) {
      Console.WriteLine("  " + gambar.seen);
    }
    string tanda = "  marks:";
    foreach (GameObject g in Player.objects) {
      SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
      if (sprite != null && sprite.enabled) {
        tanda += " " + g.name;
      }
    }
    Console.WriteLine(tanda);
  }
}
