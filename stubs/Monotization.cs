// Stand-in for the game's ad service (Monotization): no ad network. One ad is loaded at a time and
// printed when shown.
using System;

public static class Monotization
{
    static bool loaded;

    public static void LoadAds()
    {
        loaded = true;
        Console.WriteLine("ad loaded");
    }

    public static void ShowAds(bool show)
    {
        if (!show || !loaded) return;
        loaded = false;
        Console.WriteLine("ad shown");
    }
}
