// The stand-in engine's own scene list (not Unity API).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static int next = -1;
	}
}
