/*
 * Keeps process-wide runtime statistics in static fields that the Index page reads. Every write to
 * these fields, and Index's read, happens under informationLock, so a reader never sees a
 * half-updated set. Application_Start records the start time, zeroes the counters and initialises
 * the Logger. The request, error and session event handlers then each adjust one counter.
 */
using System;
using System.Web;

using SOLRAZO.EasyBox.Business;

namespace SOLRAZO.EasyBox.ServiceApplication
{
    public class Global : HttpApplication
    {
        internal static object informationLock = new object();
        internal static DateTime startTime;
        internal static long numberOfRequests;
        internal static long numberOfErroneousRequests;
        /// <summary>
        /// Incremented in Session_Start and decremented in Session_End, so it tracks sessions
        /// currently open rather than all sessions ever started.
        /// </summary>
        internal static long numberOfActiveSessions;

        protected void Application_Start(object sender, EventArgs e)
        {
            lock (informationLock)
            {
                Global.startTime = DateTime.Now;
                Global.numberOfRequests = 0;
                Global.numberOfErroneousRequests = 0;
                Global.numberOfActiveSessions = 0;

                // Called once when the application starts, after the counters have been reset.
                Logger.Initialize();
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            lock (informationLock)
            {
                numberOfActiveSessions++;
            }
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            lock (informationLock)
            {
                // Incrementing a long with ++ is not atomic, so concurrent requests need the lock
                // to avoid losing counts.
                numberOfRequests++;
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            lock (informationLock)
            {
                numberOfErroneousRequests++;
            }
        }

        protected void Session_End(object sender, EventArgs e)
        {
            lock (informationLock)
            {
                numberOfActiveSessions--;
            }
        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
