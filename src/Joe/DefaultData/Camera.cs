namespace DefaultData
{
    /// <summary>
    /// Camera settings of the default data.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// A camera shake, as ApplyCameraShakeMessage carries it.
        /// </summary>
        public class Shake
        {
        }
    }
}
