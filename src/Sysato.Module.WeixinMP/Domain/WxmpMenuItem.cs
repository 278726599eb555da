/*
 * An entity with only the base fields; the tests expect the table wxmp_menuitem.
 */
namespace Sysato.Module.WeixinMP.Domain
{
    public class WxmpMenuItem : WeixinMPAggregateRoot
    {
    }
}
