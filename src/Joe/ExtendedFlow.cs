using System.Collections;
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;

namespace Joe
{
    /// <summary>
    /// The game's flows: they reach the game's modal prefabs through Modals.
    /// </summary>
    public abstract class ExtendedFlow : Flow
    {
        [Inject]
        public Modals Modals { get; set; }

        /// <summary>
        /// Shows the modal on the root view and waits until it is gone; without settings of its own
        /// the modal gets the flow's.
        /// </summary>
        protected IEnumerator ShowModal(GameObject prefab, object settings)
        {
            yield return RootView.ShowModal(prefab, settings ?? Settings);
        }
    }
}
