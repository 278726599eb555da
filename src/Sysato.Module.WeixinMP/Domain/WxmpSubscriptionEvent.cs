/*
 * An entity with only the base fields; the tests expect the table wxmp_subscription_event.
 */
namespace Sysato.Module.WeixinMP.Domain
{
    public class WxmpSubscriptionEvent : WeixinMPAggregateRoot
    {
    }
}
