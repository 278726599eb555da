/*
 * Maps the WxmpSubscriptionEvent entity to the wxmp_subscription_event table for Entity Framework
 * Core and leaves all other mapping to EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.WeixinMP.Domain;


namespace Sysato.Module.WeixinMP.Impl.EntityTypeConfigurations
{
    public class WxmpSubscriptionEventEntityTypeConfiguration:IEntityTypeConfiguration<WxmpSubscriptionEvent>
    {
        public void Configure(EntityTypeBuilder<WxmpSubscriptionEvent> builder)
        {
            builder.ToTable("wxmp_subscription_event");
        }
    }
}
