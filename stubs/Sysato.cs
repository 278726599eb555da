// Stand-in for the Sysato host framework (the maker's, not served by any registry): only what the module calls.
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Sysato.Tenant;

namespace Sysato
{
    public interface ISysatoModule { }
    public interface IEntityTypeConfigurationModule { }
    public interface ISysatoBuilder { IServiceCollection Services { get; } }

    public class SysatoBuilder : ISysatoBuilder
    {
        public SysatoBuilder(IServiceCollection services) { Services = services; }
        public IServiceCollection Services { get; }
    }
}

namespace Sysato.Tenant
{
    public interface ICurrentTenant { long? TenantId { get; } }
    public class CurrentTenant : ICurrentTenant { public long? TenantId { get; set; } }
    public interface IHasTenant { long TenantId { get; set; } }
}

namespace Sysato.Helper
{
    public static class QueryableExtensions
    {
        public static IQueryable<T> WhereByTenantId<T>(this IQueryable<T> query, long tenantId) where T : IHasTenant
        {
            return query.Where(x => x.TenantId == tenantId);
        }
    }
}
