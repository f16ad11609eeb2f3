using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Microsoft.SharePoint;

namespace SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference
{
    /// <summary>
    /// Calls the EasyBox service through the client endpoint "EasyBoxNetTcpEndPoint" that the Configuration feature writes. Each
    /// call names the caller in the headers the service reads: the signed-in SharePoint user's login and the EasyBoxClientId setting.
    /// </summary>
    public class EasyBoxServiceProxy : IDisposable
    {
        public const string EndpointName = "EasyBoxNetTcpEndPoint";
        private const string HeaderNamespace = "urn:solrazo:easybox:caller";
        /// <summary>The caller outside a SharePoint request (a workflow), as SharePoint names its system account.</summary>
        private const string SystemAccount = "SHAREPOINT\\system";

        /// <summary>Mono reads the client configuration with no guard against concurrent readers: factories and channels are made one at a time.</summary>
        private static readonly object ConfigurationLock = new object();

        private ChannelFactory<IEasyBoxService> _factory;
        private IEasyBoxService _channel;

        public EasyBoxServiceProxy()
        {
            lock (ConfigurationLock)
                _factory = new ChannelFactory<IEasyBoxService>(EndpointName);
        }

        public TResponse Execute<TResponse>(Func<IEasyBoxService, TResponse> call)
        {
            for (int attempt = 1; _channel == null; attempt++)
            {
                lock (ConfigurationLock)
                    _channel = _factory.CreateChannel();
                if (!Open((IClientChannel)_channel, attempt == 3))
                {
                    // An aborted channel takes its factory with it, so the next attempt makes a new one.
                    _factory.Abort();
                    lock (ConfigurationLock)
                        _factory = new ChannelFactory<IEasyBoxService>(EndpointName);
                    _channel = null;
                }
            }
            using (new OperationContextScope((IContextChannel)_channel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("LoginName", HeaderNamespace, CurrentLoginName));
                OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("ClientId", HeaderNamespace, ConfigurationManager.AppSettings["EasyBoxClientId"]));
                return call(_channel);
            }
        }

        /// <summary>
        /// Opens the channel. Mono's net.tcp listener now and then drops a new connection, or leaves it unanswered and its client
        /// waits for ever: a channel not open within 15 seconds is aborted. A channel that fails to open gives false, to be tried
        /// again with a new factory; on the last attempt its exception is thrown.
        /// </summary>
        public static bool Open(IClientChannel channel, bool lastAttempt)
        {
            using (new Timer(state => { if (channel.State == CommunicationState.Opening) channel.Abort(); }, null, 15000, Timeout.Infinite))
            {
                try
                {
                    channel.Open();
                    return true;
                }
                catch (Exception) when (!lastAttempt)
                {
                    return false;
                }
            }
        }

        /// <summary>The login name of the signed-in user.</summary>
        public static string CurrentLoginName
        {
            get { return SPContext.Current == null ? SystemAccount : SPContext.Current.Web.CurrentUser.LoginName; }
        }

        public void Dispose()
        {
            var channel = _channel as ICommunicationObject;
            if (channel != null)
            {
                if (channel.State == CommunicationState.Faulted)
                    channel.Abort();
                else
                    channel.Close();
            }
            if (_factory.State == CommunicationState.Faulted)
                _factory.Abort();
            else
                _factory.Close();
        }
    }
}
