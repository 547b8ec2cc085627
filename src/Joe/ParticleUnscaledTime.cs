using UnityEngine;

namespace Joe
{
    /// <summary>
    /// This script is used to make particles run at regular play time, even if the timescale is 0. This effect is used on the
    /// pause button, as well as a few others that need to be animated while the game is paused.
    /// </summary>
    public class ParticleUnscaledTime : MonoBehaviour
    {
        ParticleSystem m_particle;

        #region Unity Events
        void Start()
        {
            // Without a ParticleSystem the component stays a no-op.
            m_particle = GetComponent<ParticleSystem>();
        }

        void Update()
        {
            // Update particle time manually if the time scale is 0
            if (m_particle == null || Time.timeScale > 0f)
            {
                return;
            }

            // Advances by real frame time while keeping the current state instead of restarting.
            m_particle.Simulate(Time.unscaledDeltaTime, true, false);
        }
        #endregion
    }
}
