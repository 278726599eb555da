/*
 * Marker class implementing ISysatoModule and IEntityTypeConfigurationModule, with no state or
 * logic.
 */
using Sysato;

namespace Sysato.Module.WeixinMP.Impl
{
    public class LayoutViewImplSysatoModule : ISysatoModule, IEntityTypeConfigurationModule
    {
        public LayoutViewImplSysatoModule()
        {
        }
    }
}
