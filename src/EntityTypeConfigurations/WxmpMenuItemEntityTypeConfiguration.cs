/*
 * Maps the WxmpMenuItem entity to the wxmp_menuitem table in Entity Framework Core and leaves
 * columns, keys and relations to conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.WeixinMP.Domain;


namespace Sysato.Module.WeixinMP.Impl.EntityTypeConfigurations
{
    public class WxmpMenuItemEntityTypeConfiguration:IEntityTypeConfiguration<WxmpMenuItem>
    {
        public void Configure(EntityTypeBuilder<WxmpMenuItem> builder)
        {
            builder.ToTable("wxmp_menuitem");
        }
    }
}
