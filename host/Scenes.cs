// Each scene's own setup, as its Unity scene holds it: the array lengths, tags, names and extra
// objects that the scripts reach, which button and which listener event calls which view method,
// and what starts hidden, disabled or scaled to 0 (see shared/levels/).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public partial class Game
{
    static readonly Dictionary<string, Dictionary<string, int>> arrays = new Dictionary<string, Dictionary<string, int>>();

    static readonly Dictionary<string, Action<Game>> setups = new Dictionary<string, Action<Game>>
    {
        { "MAIN", Main },
        { "SELECTION", Selection },
        { "KITCHEN", game => { } },
        { "TVLOUNGE", game => { } },
        { "WASHROOM", game => { } },
        { "LIVINGROOM", game => { } },
        { "POOLVIEW", game => { } },
    };

    static void Main(Game game)
    {
        game.Find("quitPopup").transform.localScale = Vector3.zero;
        game.Find<Button>("playButton").enabled = false;
        game.Extra("quitNoButton", "quitPopup");
        game.Extra("quitYesButton", "quitPopup");
        game.OnClick("playButton", "OnPlayButtonClicked");
        game.OnClick("rateUsButton", "OnRateUsButtonClicked");
        game.OnClick("moreInfoButton", "OnMoreFunButtonClicked");
        game.OnClick("privacyPolicyButton", "OnPrivacyPolicyButtonClicked");
        game.OnClick("quitNoButton", "OnQuitNoButtonClicked");
        game.OnClick("quitYesButton", "OnQuitYesButtonClicked");
    }

    static void Selection(Game game)
    {
        string[] plays = { "playKitchenScene", "playTvLoungeScene", "playWashRoomScene", "playLivingRoomScene", "playPoolScene" };
        for (int i = 0; i < plays.Length; i++)
        {
            game.OnClick("buttons[" + i + "]", plays[i]);
            game.Find<Button>("buttons[" + i + "]").enabled = i == 0;
            game.Find("buttonlock[" + i + "]").SetActive(i > 0);
        }
    }

    GameObject Extra(string name, string parent)
    {
        GameObject obj = NewObject(name);
        obj.transform.SetParent(Find(parent).transform);
        return obj;
    }

    /// <summary>The object's button calls the view's method, as the scene's persistent listener does.</summary>
    void OnClick(string obj, string method, params object[] arguments)
    {
        Find<Button>(obj).onClick.AddListener(() => CallView(method, arguments));
    }

    void CallView(string method, object[] arguments)
    {
        try
        {
            view.GetType().GetMethod(method).Invoke(view, arguments);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
    }
}
