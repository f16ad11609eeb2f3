using System;
using System.ServiceModel;
using EasyBoxServiceProxy = SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference.EasyBoxServiceProxy;
using MessageHeader = System.ServiceModel.Channels.MessageHeader;
using SOLRAZO.EasyBox.Service;
using SOLRAZO.EasyBox.Service.Contracts;
using SOLRAZO.EasyBox.Tests.Business;

// Mono's net.tcp binary sessions mix up their dictionaries when the service serves two at once (a test's call and a page's):
// the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SOLRAZO.EasyBox.Tests.Service
{
    /// <summary>Calls the service the service site hosts, over net.tcp, as the SharePoint side does.</summary>
    public static class ServiceClient
    {
        /// <summary>
        /// Calls the service as the caller given. Not to be nested: a call made inside the function given, before it calls the
        /// service, does not return under Mono.
        /// </summary>
        public static TResponse Call<TResponse>(string callerLogin, Func<IEasyBoxService, TResponse> call)
        {
            var binding = new NetTcpBinding(SecurityMode.None);
            for (int attempt = 1; ; attempt++)
            using (var factory = new ChannelFactory<IEasyBoxService>(binding, new EndpointAddress("net.tcp://localhost:60439/EasyBoxService.svc")))
            {
                IEasyBoxService channel = factory.CreateChannel();
                bool opened = EasyBoxServiceProxy.Open((IClientChannel)channel, attempt == 3);
                HostTransaction.Clear();
                if (!opened)
                {
                    factory.Abort();
                    continue;
                }
                using (new OperationContextScope((IContextChannel)channel))
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(CallerHeaders.LoginName, CallerHeaders.Namespace, callerLogin));
                    OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(CallerHeaders.ClientId, CallerHeaders.Namespace, TestDatabase.ClientId.ToString()));
                    TResponse response = call(channel);
                    ((IClientChannel)channel).Close();
                    return response;
                }
            }
        }

        /// <summary>A login no other test uses: the service keeps a user for 60 seconds once it has looked it up.</summary>
        public static string NewLogin(string name)
        {
            return "i:0#.w|test\\" + name + Guid.NewGuid().ToString("N");
        }
    }
}
