/*
 * Queries, adds and deletes module entities; the tests expect Query to show only the current
 * tenant's rows, or every row when no tenant is set.
 */
using System.Linq;
using Moonlit.Data;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP
{
    public interface IWeixinMPRepository
    {
        IQueryable<T> Query<T>() where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
        /// <summary>
        /// The tests expect Add to fill TenantId and CreatedAt.
        /// </summary>
        void Add<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
        void Delete<T>(T entity) where T : WeixinMPAggregateRoot, IEntity<long>, IWeixinMPDomain;
    }
}
