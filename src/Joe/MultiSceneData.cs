/*
 * A Data asset serving IMultiScene. Bridge exposes the context field's string, and Scenes returns
 * the scenes list itself rather than a copy.
 */
using UnityEngine;
using System.Collections.Generic;
using Dalrovik.Guts;
using Dalrovik.Guts.MultiScenes;
using Dalrovik.Guts.Larva;

namespace Joe
{
	public class MultiSceneData : Data, IMultiScene
	{
		[Class(typeof(Context))]
		public string context;
		public List<Scene> scenes;

		public string Bridge { get { return this.context; } }
		public List<Scene> Scenes { get { return this.scenes; } }
	}
}
