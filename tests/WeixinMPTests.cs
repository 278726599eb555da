/*
 * xUnit tests that drive the module through Program.BuildServices over one temporary SQLite file
 * per test. Each Services call builds a fresh container and context with its own current tenant
 * over that same file. Rows written under one tenant can therefore be read back under another,
 * which is how tenant filtering is checked. The tests cover table names, tenant separation,
 * deletion and client lookup.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Sysato.Module.WeixinMP;
using Sysato.Module.WeixinMP.Domain;
using Xunit;

namespace Tests
{
    public class WeixinMPTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts from its own empty file.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();

        /// <summary>
        /// Seeds one account per app id with token "token-" plus the id (wx1 gets token-wx1), then
        /// saves so that later containers read it from the file.
        /// </summary>
        private IServiceProvider Services(long? tenantId, params string[] appIds)
        {
            var services = Program.BuildServices(_file, tenantId);
            var repository = services.GetRequiredService<IWeixinMPRepository>();
            foreach (var appId in appIds)
            {
                repository.Add(new WxmpAccount { AppId = appId, AccessToken = "token-" + appId });
            }
            services.GetRequiredService<ExampleDbContext>().SaveChanges();
            return services;
        }

        private string[] AppIds(IServiceProvider services)
        {
            // Sorted so that assertions don't depend on row order; reading through the repository
            // applies the container's tenant filter.
            return services.GetRequiredService<IWeixinMPRepository>().Query<WxmpAccount>().Select(x => x.AppId).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void MapsEntitiesToTables()
        {
            var model = Services(null).GetRequiredService<ExampleDbContext>().Model;
            Assert.Equal("wxmp_account", model.FindEntityType(typeof(WxmpAccount)).GetTableName());
            Assert.Equal("wxmp_menuitem", model.FindEntityType(typeof(WxmpMenuItem)).GetTableName());
            Assert.Equal("wxmp_subscription_event", model.FindEntityType(typeof(WxmpSubscriptionEvent)).GetTableName());
        }

        [Fact]
        public void KeepsTenantsApart()
        {
            // Taken before seeding, so CreatedAt must fall between this and the assertion time.
            var before = DateTime.Now;
            var seven = Services(7, "wx1");
            Services(8, "wx2");
            // Single fails if tenant 8's wx2 shows up in tenant 7's view.
            var account = seven.GetRequiredService<IWeixinMPRepository>().Query<WxmpAccount>().Single();
            Assert.Equal(("wx1", 7L), (account.AppId, account.TenantId));
            Assert.InRange(account.CreatedAt, before, DateTime.Now);
            // A container with no tenant is expected to see both tenants' accounts.
            var all = Services(null);
            Assert.Equal(new[] { "wx1", "wx2" }, AppIds(all));
            Assert.Equal(2, all.GetRequiredService<IWeixinMPSearchDb>().GetQuery<WxmpAccount>().Count());
        }

        [Fact]
        public void DeletesAccount()
        {
            var services = Services(7, "wx1", "wx2");
            var repository = services.GetRequiredService<IWeixinMPRepository>();
            repository.Delete(repository.Query<WxmpAccount>().Single(x => x.AppId == "wx1"));
            services.GetRequiredService<ExampleDbContext>().SaveChanges();
            // Read back through a new container and context, so the result reflects the file and
            // not the first context's tracked entities.
            Assert.Equal(new[] { "wx2" }, AppIds(Services(7)));
        }

        [Fact]
        public void CreatesClientsForStoredAccounts()
        {
            // On the empty file wx1 is stored first and wx2 second; the test relies on wx2 then
            // having key 2.
            Services(7, "wx1");
            var services = Services(8, "wx2");
            var factory = services.GetRequiredService<IWeixinMPClientFactory>();
            // Asked from a tenant-8 container for tenant 7's wx1, so lookup by app id is expected
            // to cross tenants.
            var byAppId = factory.GetByAppId("wx1");
            var byAccountId = factory.GetByAccountId(2);
            Assert.Equal(("wx1", "token-wx1"), (byAppId.AppId, byAppId.AccessTokenReader.AccessToken));
            Assert.Equal(("wx2", "token-wx2"), (byAccountId.AppId, byAccountId.AccessTokenReader.AccessToken));
        }
    }
}
