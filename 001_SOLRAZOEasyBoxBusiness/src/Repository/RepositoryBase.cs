/*
 * Holds shared settings for repositories, including MaxItems, which caps collection fetches at
 * 5000 rows. Save opens its own DataAccessAdapter for one recursive save and disposes it,
 * independent of any adapter a repository keeps.
 */
using System;
using System.Transactions;
using SOLRAZO.EasyBox.DataProvider;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SOLRAZO.EasyBox.Business.Repository
{
    public abstract class RepositoryBase
    {
        protected const int MaxItems = 5000;
        protected static readonly char[] Splitter = " ".ToCharArray();

        public static readonly DateTime EndOfTime = new DateTime(2039, 06, 06, 23, 59, 00);
        protected static void Save(IEntity2 entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            {
                using (var adapter = new DataAccessAdapter())
                {
                    adapter.SaveEntity(entity, true);
                }
            }
        }
    } // Class
} // Namespace
