/*
 * Exposes WeixinMP aggregates as queries over the host DbContext and returns the raw set with no
 * tenant filter. GetQuery defers to the virtual CreateQuery, so subclasses can reshape every
 * query.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP.Impl
{
    public class WeixinMpSearchDb<TDbContext>:IWeixinMPSearchDb
    where TDbContext:DbContext
    {
        private readonly TDbContext _db;

        public WeixinMpSearchDb(TDbContext db)
        {
            _db = db;
        }
        public IQueryable<T> GetQuery<T>()where T:WeixinMPAggregateRoot
        {
            return CreateQuery<T>();
        }
        protected virtual IQueryable<T> CreateQuery<T>()where T : class
        {
            return _db.Set<T>();
        }
    }
}
