// Stand-in for the Unity Ads service: always ready; showing an ad prints it.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>
		/// Always true in this stub; Unity Ads reports whether an ad has loaded.
		/// </summary>
		public static bool IsReady(string placementId) => true;
		public static void Show(string placementId) => Console.WriteLine("ad: " + placementId);
	}
}
