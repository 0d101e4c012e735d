// Stand-in for the ad script and its ad network, which are not rebuilt here: it only says where an
// interstitial ad would show.
using System;

public static class ReklamScript
{
    public static void InsterstitialGoster()
    {
        Console.WriteLine("An interstitial ad shows here.");
    }
}
