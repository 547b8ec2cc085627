/*
 * Plain value holder for the outcome of an age check, with a ToString that prints every field for
 * logging.
 */
namespace Dalrovik.Platform.AgeCheq
{
    public struct AgeCheqInfo
    {
        public bool successful;
        public string errorMessage;
        public int apiVersion;
        public ParentAuthorization parentAuthorization;
        public CheckType checkType;
        public bool authorized;
        public bool blocked;
        public bool under13;
        public bool under18;
        public bool underDevSpecifiedAge;
        public int numTrials;

        #region object overrides
        /// <summary>
        /// Prints one field per line, each indented four spaces after the header line, in
        /// declaration order. Placeholders {0} to {10} map to the argument list by position, so
        /// adding a field means extending both the format string and the arguments at the same
        /// position.
        /// </summary>
        public override string ToString()
        {
            return string.Format("AgeCheqInfo: \n    " +
                                 "successful = {0}\n    " +
                                 "errorMessage = {1}\n    " +
                                 "apiVersion = {2}\n    " +
                                 "parentAuthorization = {3}\n    " +
                                 "checkType = {4}\n    " +
                                 "authorized = {5}\n    " +
                                 "blocked = {6}\n    " +
                                 "under13 = {7}\n    " +
                                 "under18 = {8}\n    " +
                                 "underDevSpecifiedAge = {9}\n    " +
                                 "numTrials = {10}", successful, errorMessage, apiVersion, parentAuthorization,
                checkType, authorized, blocked, under13, under18, underDevSpecifiedAge, numTrials);
        }
        #endregion
    }
}
