using System;

namespace WinBLL
{
    /// <summary>
    /// The web site answered that the login session has expired.
    /// </summary>
    public class SessionFailureException : Exception
    {
        public SessionFailureException(string message) : base(message) { }
    }
}
