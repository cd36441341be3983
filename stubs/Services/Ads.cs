// Stand-in for the ad service, which can't be had here. It only records that an ad was shown.
public static class Ads
{
  public static int Shown { get; private set; }

  public static void Show() => Shown++;
}
