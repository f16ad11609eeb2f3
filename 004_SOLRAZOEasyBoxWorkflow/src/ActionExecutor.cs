/*
 * Turns the settings of a SendSecureMessageAction workflow activity into one secure message and
 * sends it through the EasyBox service. Execute builds the request through GetSendMessageRequest
 * and GetMessage, which read Subject and Body from the held activity and call GetPrincipals once
 * each for To, Cc and Bcc. GetPrincipals resolves the recipient entries against the workflow's web
 * and wraps each one as a User carrying the configured client id and a claim-form login name. Any
 * failure while building or sending is logged and swallowed, so the calling activity still
 * finishes normally.
 */
namespace SOLRAZO.EasyBox.Workflow
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Configuration;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.WorkflowActions;
    using Microsoft.SharePoint.Workflow;
    using SOLRAZO.EasyBox.SPCommon;
    using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

    /// <summary>
    /// Class ActionExectuor.
    /// </summary>
    public class ActionExecutor
    {
        /// <summary>
        /// The _action
        /// </summary>
        private SendSecureMessageAction _action;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionExecutor"/> class.
        /// </summary>
        /// <param name="action">The action.</param>
        public ActionExecutor(SendSecureMessageAction action)
        {
            // The activity is kept so the later builders can read its recipient lists, subject,
            // body and workflow context at send time.
            _action = action;
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public void Execute()
        {            
            LoggingService.TraceInformation("Workflows", "SendSecureMessageAction started");
            // The proxy is disposed when the block ends, whether the send succeeded or threw.
            using (EasyBoxServiceProxy proxy = new EasyBoxServiceProxy())
            {
                try
                {
                    // Building the request sits inside the try, so a missing or malformed client
                    // id setting or a failed recipient lookup is logged here instead of reaching
                    // the activity.
                    var messageRequest = GetSendMessageRequest();
                    proxy.Execute<SendMessageResponse>(x => x.SendMessage(messageRequest));
                }
                catch (Exception e)
                {
                    LoggingService.LogError("Workflows", e.Message);
                }
            }

            // Traced on both success and failure, because errors are swallowed above.
            LoggingService.TraceInformation("Workflows", "SendSecureMessageAction ended");
        }

        /// <summary>
        /// Gets the client id.
        /// </summary>
        /// <returns>Guid.</returns>
        private Guid GetClientId()
        {
            // Read from appSettings on every call; a missing key or a value that is not a GUID
            // makes the constructor throw.
            Guid clientId = new Guid(ConfigurationManager.AppSettings[Constants.EasyBoxClientIdKey]);
            return clientId;
        }

        /// <summary>
        /// Gets the send message request.
        /// </summary>
        /// <returns>SendMessageRequest.</returns>
        private SendMessageRequest GetSendMessageRequest()
        {
            SendMessageRequest sendMessageRequest =
                new SendMessageRequest()
                {
                    Message = GetMessage()
                };

            return sendMessageRequest;
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <returns>Message.</returns>
        private Message GetMessage()
        {
            Message message =
                new Message()
                {
                    Subject = _action.Subject,
                    Body = _action.Body,
                    To = GetPrincipals(_action.To),
                    Cc = GetPrincipals(_action.Cc),
                    Bcc = GetPrincipals(_action.Bcc)
                };

            return message;
        }

        /// <summary>
        /// Gets the user id.
        /// </summary>
        /// <param name="loginName">Name of the login.</param>
        /// <returns>System.Int32.</returns>
        private int GetUserId(string loginName)
        {
            // Stays 0 when the service call or reading the response fails, so 0 marks a failed
            // lookup.
            int userId = 0;

            GetUserRequest request = new GetUserRequest()
            {
                UserLoginName = loginName
            };
            using (var proxy = new EasyBoxServiceProxy())
            {
                try
                {
                    var response = proxy.Execute<GetUserResponse>(x => x.GetUser(request));
                    userId = response.User.Id;
                }
                catch (Exception e)
                {
                    LoggingService.LogError("Workflows", e.Message);
                }
            }

            return userId;
        }

        /// <summary>
        /// Gets the principals.
        /// </summary>
        /// <param name="users">The users.</param>
        /// <returns>Principal[].</returns>
        private Principal[] GetPrincipals(ArrayList users)
        {
            WorkflowContext context = _action.__Context;
            List<Principal> principals = new List<Principal>();
            // A null list yields an empty array rather than null, so each recipient field of the
            // message is always an array.
            if (users == null)
                return principals.ToArray();

            List<string> spUsers = Utility.GetSPUsers(users,context.Web);
                        
            foreach (var user in spUsers)
            {
                // One User per resolved entry, so three resolved names give three principals, each
                // with the client id and a login name built from the current site and web IDs.
                User principal = new User()
                {
                    ClientId = this.GetClientId(),
                    LoginName = Utility.GetLoginNameAsClaim(user, context.Site.ID, context.Web.ID)
                };

                principals.Add(principal);
            }

            return principals.ToArray();
        }
    }
}
