using Sysato.ModuleWeixinMP.Impl;

namespace Sysato.ModuleWeixinMP.Impl
{
    public class LayoutViewImplSysatoModule : ISysatoModule, IEntityTypeConfigurationModule
    {
        public LayoutViewImplSysatoModule()
        {

        }


    }
}
