/*
 * Shows the "video" Unity Ads placement if it is ready; otherwise does nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{

	public static void ShowAd()
	{
		print("ads here");
		if (Advertisement.IsReady("video"))
		{	
			Advertisement.Show("video");
		}
	}

}
