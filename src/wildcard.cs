/*
 * Loads the "intro" scene once more than three seconds have passed since this scene loaded.
 */
using Soomla;
using UnityEngine;
using Soomla.Store;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class wildcard : MonoBehaviour
{

	void Start()
	{
	}
	
	
	void Update()
	{
		if(Time.timeSinceLevelLoad > 3.0f)
			Application.LoadLevel("intro");
	}
}
