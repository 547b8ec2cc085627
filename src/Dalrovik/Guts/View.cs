/*
 * Common base for views such as ModalView and RootView, adding nothing to MessageContext.
 */
using UnityEngine;
using Dalrovik.Guts;

namespace Dalrovik.Guts
{
	public class View : MessageContext
	{
	}
}
