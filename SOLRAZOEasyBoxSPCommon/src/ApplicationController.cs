/*
 * Fetches the signed-in user's EasyBox profile from the service by login name, and turns any
 * failure into a logged error and a null result. The overload without arguments opens and disposes
 * its own proxy; the other uses the caller's proxy and leaves it open.
 */
using System;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SPCommon
{
    public static class ApplicationController
    {
        /// <summary>The signed-in user's EasyBox profile, or null when the service cannot give it.</summary>
        public static User GetCurrentUser()
        {
            using (var proxy = new EasyBoxServiceProxy())
            {
                return GetCurrentUser(proxy);
            }
        }

        public static User GetCurrentUser(EasyBoxServiceProxy proxy)
        {
            try
            {
                return proxy.Execute(x => x.GetUser(new GetUserRequest { UserLoginName = EasyBoxServiceProxy.CurrentLoginName })).User;
            }
            catch (Exception ex)
            {
                LoggingService.LogError("Profile", "Cannot retrieve the current user: " + ex.Message);
                // ApplicationPage treats null like an inactive account and redirects to the error
                // page.
                return null;
            }
        }
    }
}
