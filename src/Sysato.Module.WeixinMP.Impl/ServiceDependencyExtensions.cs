using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Sysato;

namespace Sysato.Module.WeixinMP.Impl
{
    public static class ServiceDependencyExtensions
    {
        public static ISysatoBuilder AddWeixinMPModule<TDbcontext>(this ISysatoBuilder sysatoBuilder)
            where TDbcontext : DbContext
        {
            
            //主要服务
            sysatoBuilder.Services.TryAddScoped(typeof(IWeixinMPSearchDb), typeof(WeixinMpSearchDb<TDbcontext>));
            sysatoBuilder.Services.TryAddScoped(typeof(IWeixinMPRepository), typeof(WeixinMPRepository<TDbcontext>));
            
            


            return sysatoBuilder;
        }



    }
}
