/*
 * Boot script. Awake additively loads the soundtrack scene, stops the screen from sleeping and
 * signs the user into Google Play Games if not already signed in. Start then initializes the store
 * and loads the wildcard scene in place of this one.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Soomla.Store;

public class init : MonoBehaviour {

    private static System.Action<bool> ip;

    private void Awake() {
        Application.LoadLevelAdditive("soundtrack");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (Social.localUser.authenticated) {
            // Do Nothing!
        } else {
            // Otherwise authenticate the user
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
            PlayGamesPlatform.InitializeInstance(config);
            // Activate makes Play Games the Social platform, so the Authenticate call below goes
            // through it.
            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate((bool success) => {
            });
        }
    }

    private void Start() {
        SoomlaStore.Initialize(new HOAssets());
        Application.LoadLevel("wildcard");
    }

    private void Update() {
    }
}
