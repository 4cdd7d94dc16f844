// Stand-in for the Chartboost ads plug-in's ShowCharboostMethods: shows no ad, writes that an
// interstitial was asked for at that location.
using UnityEngine;

public class ShowCharboostMethods : MonoBehaviour
{
    public static ShowCharboostMethods instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void showCharboostInterstitial(string location)
    {
        Engine.Log("ad: interstitial " + location);
    }
}
