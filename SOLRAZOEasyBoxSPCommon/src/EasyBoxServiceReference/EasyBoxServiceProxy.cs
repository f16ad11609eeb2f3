using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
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

        private readonly ChannelFactory<IEasyBoxService> _factory;
        private IEasyBoxService _channel;

        public EasyBoxServiceProxy()
        {
            lock (ConfigurationLock)
                _factory = new ChannelFactory<IEasyBoxService>(EndpointName);
        }

        public TResponse Execute<TResponse>(Func<IEasyBoxService, TResponse> call)
        {
            if (_channel == null)
            {
                lock (ConfigurationLock)
                    _channel = _factory.CreateChannel();
            }
            using (new OperationContextScope((IContextChannel)_channel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("LoginName", HeaderNamespace, CurrentLoginName));
                OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("ClientId", HeaderNamespace, ConfigurationManager.AppSettings["EasyBoxClientId"]));
                return call(_channel);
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
