// Stand-in for the Google Universal Analytics plug-in: sends nothing, writes the screen view.
using UnityEngine;

public static class UniversalAnalytics
{
    public static void LogScreenView(string screenName)
    {
        Engine.Log("screen view: " + screenName);
    }
}
