/*
 * Registers the module's search store and repository against the host's DbContext type, so both
 * resolve the same TDbContext from the container.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Sysato;

namespace Sysato.Module.WeixinMP.Impl
{
    public static class ServiceDependencyExtensions
    {
        public static ISysatoBuilder AddWeixinMPModule<TDbContext>(this ISysatoBuilder sysatoBuilder)
            where TDbContext : DbContext
        {
            
            //主要服务
            sysatoBuilder.Services.TryAddScoped(typeof(IWeixinMPSearchDb), typeof(WeixinMpSearchDb<TDbContext>));
            // TryAddScoped keeps any earlier registration of these interfaces, so a host can
            // register its own implementation first.
            sysatoBuilder.Services.TryAddScoped(typeof(IWeixinMPRepository), typeof(WeixinMPRepository<TDbContext>));
            
            


            return sysatoBuilder;
        }



    }
}
