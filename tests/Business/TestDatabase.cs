using System;
using SOLRAZO.EasyBox.Business.EntityClasses;
using SOLRAZO.EasyBox.Business.Repository;
using SOLRAZO.EasyBox.DataProvider;

namespace SOLRAZO.EasyBox.Tests.Business
{
    /// <summary>The seeded database the README's test command starts (001_SOLRAZOEasyBoxBusiness/Database).</summary>
    public static class TestDatabase
    {
        public static readonly Guid ClientId = new Guid("a7c3e0d2-5b1f-4c8e-9d6a-3f2b1e0c9d84");

        /// <summary>A user of the seeded client that no other test uses, created as the service creates users.</summary>
        public static UserEntity NewUser(string prefix = "user")
        {
            using (var adapter = new DataAccessAdapter())
            {
                return new UserRepository(adapter).GetUserEntity(ClientId, "i:0#.w|test\\" + prefix + Guid.NewGuid().ToString("N"), true);
            }
        }

        /// <summary>A user of a new client beside the seeded one.</summary>
        public static UserEntity NewUserOfAnotherClient()
        {
            using (var adapter = new DataAccessAdapter())
            {
                var client = new ClientInformationEntity { Id = Guid.NewGuid(), Name = "Another client" };
                adapter.SaveEntity(client);
                return new UserRepository(adapter).GetUserEntity(client.Id, "i:0#.w|test\\other" + Guid.NewGuid().ToString("N"), true);
            }
        }
    }
}
