using System.Reflection;
using System.Transactions;

namespace SOLRAZO.EasyBox.Service
{
    /// <summary>
    /// Mono's service host and channel factory leave a transaction of their own as the thread's ambient one; work on that thread would
    /// join it and never commit, and once a scope has completed in it every later use of the thread fails. Clearing it before the
    /// service's work and at the end of each request of the site keeps the threads clean.
    /// </summary>
    public static class HostTransaction
    {
        /// <summary>Mono keeps the ambient transaction in this thread-static field; the Current setter refuses to clear a spoilt one.</summary>
        private static readonly FieldInfo Ambient = typeof(Transaction).GetField("ambient", BindingFlags.Static | BindingFlags.NonPublic);

        public static void Clear()
        {
            if (Ambient != null)
                Ambient.SetValue(null, null);
            else
                Transaction.Current = null;
        }
    }
}
