/*
 * A command-line example that runs the WeixinMP module over a SQLite file for one tenant.
 * BuildServices wires up a container and returns the provider of a single scope, with the schema
 * ensured. Main applies add and delete arguments through the repository and saves once through
 * that scope's context. It then prints each visible account with tokens read through the client
 * factory.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Sysato;
using Sysato.Module.WeixinMP;
using Sysato.Module.WeixinMP.Domain;
using Sysato.Module.WeixinMP.Impl;
using Sysato.Tenant;
using Moonlit.WeixinMP;

namespace Example
{
    public class ExampleDbContext : DbContext
    {
        public ExampleDbContext(DbContextOptions<ExampleDbContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Mappings, including table names, come from configuration classes in the module's
            // implementation assembly.
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(LayoutViewImplSysatoModule).Assembly);
        }
    }

    public static class Program
    {
        /// <summary>
        /// Each call builds a new container and context, so separate calls share only the database
        /// file; a null tenantId means no current tenant.
        /// </summary>
        public static IServiceProvider BuildServices(string databaseFile, long? tenantId)
        {
            var services = new ServiceCollection();
            new SysatoBuilder(services).AddWeixinMPModule<ExampleDbContext>();
            services.AddDbContext<ExampleDbContext>(o => o.UseSqlite("Data Source=" + databaseFile));
            services.AddSingleton<ICurrentTenant>(new CurrentTenant { TenantId = tenantId });
            services.AddSingleton<WeixinMPClientExecuter>();
            services.AddScoped<IWeixinMPClientFactory, WeixinMPClientFactory>();
            // Everything resolved from the returned provider shares this one scope's context and
            // repository.
            var provider = services.BuildServiceProvider().CreateScope().ServiceProvider;
            // Creates the tables when the file has none, as with an empty temp file; an existing
            // schema is left as it is.
            provider.GetRequiredService<ExampleDbContext>().Database.EnsureCreated();
            return provider;
        }

        public static void Main(string[] args)
        {
            // args[1] is a tenant id, or "-" for none. "wx1=abc" adds AppId wx1 with token abc,
            // split at the first '=' only. "-wx1" deletes the first visible wx1 account, and First
            // throws if there is none.
            var provider = BuildServices(args[0], args[1] == "-" ? null : long.Parse(args[1]));
            var repository = provider.GetRequiredService<IWeixinMPRepository>();
            var factory = provider.GetRequiredService<IWeixinMPClientFactory>();
            foreach (var arg in args.Skip(2))
            {
                if (arg.StartsWith("-"))
                {
                    repository.Delete(repository.Query<WxmpAccount>().First(x => x.AppId == arg.Substring(1)));
                }
                else
                {
                    var parts = arg.Split('=', 2);
                    repository.Add(new WxmpAccount { AppId = parts[0], AccessToken = parts[1] });
                }
            }
            provider.GetRequiredService<ExampleDbContext>().SaveChanges();
            foreach (var account in repository.Query<WxmpAccount>().ToList())
            {
                // Each account's token is read twice, through clients looked up by app id and by
                // key.
                Console.WriteLine($"{account.Id} {account.AppId} tenant {account.TenantId} created {account.CreatedAt:s} token {factory.GetByAppId(account.AppId).AccessTokenReader.AccessToken} {factory.GetByAccountId(account.Id).AccessTokenReader.AccessToken}");
            }
            Console.WriteLine($"accounts of all tenants: {provider.GetRequiredService<IWeixinMPSearchDb>().GetQuery<WxmpAccount>().Count()}");
        }
    }
}
