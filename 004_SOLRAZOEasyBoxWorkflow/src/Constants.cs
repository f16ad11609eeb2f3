namespace SOLRAZO.EasyBox.Workflow
{
    using System;

    /// <summary>
    /// Class Constants.
    /// </summary>
    internal class Constants
    {
        /// <summary>
        /// The log key
        /// </summary>
        public const string LogKey = "SOLRAZO.EasyBox.Workflow";

        /// <summary>
        /// The service end point
        /// </summary>
        public const string ServiceEndPoint = "netTcpEndpoint";

        /// <summary>
        /// The easy box client id key
        /// </summary>
        public const string EasyBoxClientIdKey = "EasyBoxClientId";

        /// <summary>
        /// The error message
        /// </summary>
        public const string ErrorMessage = "Exception {0} - {1}";
    }
}
