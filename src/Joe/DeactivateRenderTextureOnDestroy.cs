using UnityEngine;

namespace Joe
{
    [RequireComponent(typeof(Camera))]
    public class DeactivateRenderTextureOnDestroy : MonoBehaviour
    {
        Texture m_targetTexture;

        #region Unity Hooks
        /// <summary>
        /// Captures the camera's target texture on enable, so a texture assigned later while
        /// enabled is not seen.
        /// </summary>
        void OnEnable()
        {
            Camera camera = GetComponent<Camera>();

            // index the texture for later
            m_targetTexture = camera.targetTexture;
        }

        void OnDestroy()
        {
            if (m_targetTexture == null)
            {
                return;
            }

            // if the texture we want is currently being drawn onto, make sure to set it back to null
            if (RenderTexture.active != m_targetTexture)
            {
                return;
            }

            RenderTexture.active = null;
        }
        #endregion
    }
}
