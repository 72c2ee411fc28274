using UnityEngine;

/// <summary>
/// The question bank of one language, read from Resources/soal_(language).json.
/// </summary>
public class MySoal {
  public DaftarSoal selectedSoal;

  public void createSoal(string language) {
    selectedSoal = JsonUtility.FromJson<DaftarSoal>(Resources.Load<TextAsset>("soal_" + language).text);
  }
}

/// <summary>
/// One level per question of the round, each with the questions it may draw from.
/// </summary>
[System.Serializable]
public class DaftarSoal {
  public LevelSoal[] daftarSemuaSoal;
}

[System.Serializable]
public class LevelSoal {
  public Soal[] soal;
}

[System.Serializable]
public class Soal {
  public string isi_soal, pilihanA, pilihanB, pilihanC, pilihanD;
  /// <summary>
  /// The right choice's letter, "A" to "D".
  /// </summary>
  public string jawaban;
}
