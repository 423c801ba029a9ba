// Stand-in for the ad SDK's C# wrapper, which can't be had here: it says on standard output what
// the ad SDK would show or do.
using System;

public class Adunion4Unity
{
    public static Adunion4Unity Instance { get; } = new Adunion4Unity();

    public void showInterstitialAd(string name)
    {
        Console.WriteLine("Ad: interstitial '" + name + "' shows");
    }

    public void showBannerAd(int position)
    {
        Console.WriteLine("Ad: banner shows at position " + position);
    }

    public void closeBannerAd()
    {
        Console.WriteLine("Ad: banner closes");
    }

    public void linkTo(string name)
    {
        Console.WriteLine("Ad: link to '" + name + "' opens");
    }

    public void destroy()
    {
        Console.WriteLine("Ad: destroyed");
    }
}
