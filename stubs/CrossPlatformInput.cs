// Stand-in for Standard Assets' CrossPlatformInput: axes and buttons hold what the host sets.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
		/// <summary>
		/// Any nonzero axis counts as pressed in this stub.
		/// </summary>
		public static bool GetButton(string name) => GetAxis(name) != 0;
	}
}
