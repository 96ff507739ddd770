// A plain stand-in for the Unity engine, which is not rebuilt here: only what the scripts use.
using System;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class GameObject
	{
	}

	public static class Debug
	{
		/// <summary>
		/// Writes the message to standard output, where Unity would write it to its console.
		/// </summary>
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
