using UnityEngine;

namespace Joe
{
    /// <summary>
    /// Pauses and resumes all of the game's sound through the engine's audio listener.
    /// </summary>
    public class AudioController
    {
        public void PauseEverything()
        {
            AudioListener.pause = true;
        }

        public void UnpauseEverything()
        {
            AudioListener.pause = false;
        }
    }
}
