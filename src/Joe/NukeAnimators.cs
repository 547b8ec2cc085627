/*
 * An editor context-menu command that immediately destroys the Animators on this object and its
 * active children.
 */
using UnityEngine;
using Dalrovik.Guts;

namespace Joe
{
	public class NukeAnimators : MonoBehaviour
	{
		[ContextMenu("Nuke Animators")]
		void NukeEm()
		{
			Animator[] anims = this.GetComponentsInChildren<Animator>();
			foreach (Animator a in anims)
				DestroyImmediate (a);
		}
	}
}
