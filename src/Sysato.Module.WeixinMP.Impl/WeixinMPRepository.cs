/*
 * Tenant-aware repository over the host DbContext for WeixinMP aggregates. Queries are limited to
 * the current tenant when one is set. Add stamps the creation time and tenant before marking the
 * entity as added, while Delete and Add only change EF tracking state.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Moonlit;
using Moonlit.Data;
using Sysato.Helper;
using Sysato.Module.WeixinMP.Domain;
using Sysato.Tenant;

namespace Sysato.Module.WeixinMP.Impl
{
    public class WeixinMPRepository<TDbContext>:IWeixinMPRepository
        where TDbContext : DbContext
    {
        private readonly TDbContext _dbContext;
        private readonly ICurrentTenant _currentTenant;
        public WeixinMPRepository(TDbContext dbContext, ICurrentTenant currentTenant)
        {
            _dbContext = dbContext;
            _currentTenant = currentTenant;

        }

        public IQueryable<T> Query<T>() where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain
        {
            var query = _dbContext.Set<T>().AsQueryable();
            // With no current tenant, no tenant filter is applied and the whole set is returned.
            if (_currentTenant.TenantId.HasValue)
            {
                query=query.WhereByTenantId(_currentTenant.TenantId.Value);
            }

            return query;
        }

        public void Delete<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain
        {
            // Nothing is written until SaveChanges is called on the same context, and this class
            // never calls it.
            _dbContext.Entry(entity).State = EntityState.Deleted;
        }

        public void Add<T>(T entity) where T:WeixinMPAggregateRoot,IEntity<long>,IWeixinMPDomain
        {
            entity.CreatedAt = SystemClock.Now;

            if (_currentTenant.TenantId.HasValue)
            {
                entity.TenantId=_currentTenant.TenantId.Value;
            }
            _dbContext.Entry(entity).State = EntityState.Added;
        }
    }
}
