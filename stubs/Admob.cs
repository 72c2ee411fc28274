// Stands in for the AdMob banner that the game shows: no ads are fetched; showing and hiding the
// banner are printed.
public class Admob {
  /// <summary>
  /// True while no banner is shown, so the round's Update shows it.
  /// </summary>
  public static bool admobBannerHidden = true;
  public static BannerView bannerView = new BannerView();

  public static void showBanner() {
    System.Console.WriteLine("banner shown");
  }

  public class BannerView {
    public void Hide() {
      System.Console.WriteLine("banner hidden");
    }
  }
}
