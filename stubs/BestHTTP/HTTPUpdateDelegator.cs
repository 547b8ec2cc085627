// Stand-in for the BestHTTP plugin's update component: a hidden GameObject whose Update runs the
// finished-callbacks of the requests on the frame thread.
using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace BestHTTP
{
	public class HTTPUpdateDelegator : MonoBehaviour
	{
		private static readonly ConcurrentQueue<Action> finished = new ConcurrentQueue<Action>();
		private static HTTPUpdateDelegator instance;

		internal static void EnsureRunning()
		{
			if (instance == null)
				instance = new GameObject("HTTP Update Delegator").AddComponent<HTTPUpdateDelegator>();
		}

		internal static void Enqueue(Action callback)
		{
			finished.Enqueue(callback);
		}

		void Update()
		{
			Action callback;
			while (finished.TryDequeue(out callback))
				callback();
		}
	}
}
