// Stand-in for the ad service plug-in (not rebuilt): no ad is shown; each call prints which ad was
// asked for.
using UnityEngine;

public class AdsAPI
{
    public static readonly AdsAPI Instance = new AdsAPI();

    public void MainMenuAD() => Debug.Log("Ad: MainMenuAD");

    public void GameOverAD() => Debug.Log("Ad: GameOverAD");

    public void PauseMenuAD() => Debug.Log("Ad: PauseMenuAD");
}
