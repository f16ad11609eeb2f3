using System.Web;
using SOLRAZO.EasyBox.Service;

namespace SOLRAZO.EasyBox.ServiceApplication
{
    /// <summary>Clears the transaction Mono's service host and channel factory leave on a request's thread (see HostTransaction).</summary>
    public class HostTransactionModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            context.BeginRequest += (sender, e) => HostTransaction.Clear();
            context.EndRequest += (sender, e) => HostTransaction.Clear();
        }

        public void Dispose()
        {
        }
    }
}
