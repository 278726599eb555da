/*
 * Maps the WxmpAccount entity to the wxmp_account table for Entity Framework Core and leaves all
 * other mapping details to EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.WeixinMP.Domain;

namespace Sysato.Module.WeixinMP.Impl.EntityTypeConfigurations
{
    public class WxMpAccountEntityTypeConfiguration:IEntityTypeConfiguration<WxmpAccount>
    {

        public void Configure(EntityTypeBuilder<WxmpAccount> builder)
        {
            builder.ToTable("wxmp_account");
        }
    }
}
