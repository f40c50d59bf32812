/*
 * Declares hooks for game events such as pause, completion, failure, menu buttons, loading and
 * exit, plus a serializable pair of per-store product names.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

public interface AdsPlacement
{
    void OnGamePause();
    void OnGameComplete();
    void OnGameFail();
    void OnMoreGames();
    void OnSettings();
    void OnReplayButton();
    void OnMainMenuButton();
    void OnNextButton();
    void OnLoadingGameplay();
    void OnExit();
}

[Serializable]
public struct ProductPurchase
{
    public string productNameApple;
    public string productNameGooglePlay;
}
