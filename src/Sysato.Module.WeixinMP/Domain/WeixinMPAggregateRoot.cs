/*
 * The common base for stored module entities: a long key, an owning tenant and a creation time.
 */
using System;
using Moonlit.Data;
using Sysato.Tenant;

namespace Sysato.Module.WeixinMP.Domain
{
    public abstract class WeixinMPAggregateRoot : IEntity<long>, IWeixinMPDomain, IHasTenant
    {
        public long Id { get; set; }
        public long TenantId { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
