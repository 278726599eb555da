/*
 * Plain querying of module entities, used to count accounts across tenants.
 */
using System.Linq;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP
{
    public interface IWeixinMPSearchDb
    {
        IQueryable<T> GetQuery<T>() where T : WeixinMPAggregateRoot;
    }
}
