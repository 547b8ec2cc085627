using UnityEngine;

namespace Joe
{
    /// <summary>
    /// The game's modal prefabs, bound in the scene for the flows.
    /// </summary>
    public class Modals : MonoBehaviour
    {
        public GameObject extraLifeDialogView;
    }
}
