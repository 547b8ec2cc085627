namespace Joe
{
    /// <summary>
    /// Holds the user's data; a new user starts with a fresh one.
    /// </summary>
    public class UserdataController
    {
        private Userdata.Userdata m_userdata = new Userdata.Userdata();

        public Userdata.Userdata TheUserdata { get { return m_userdata; } }
    }
}
