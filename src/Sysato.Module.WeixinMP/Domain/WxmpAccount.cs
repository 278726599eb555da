/*
 * A stored account holding an app id and its access token.
 */
namespace Sysato.Module.WeixinMP.Domain
{
    public class WxmpAccount : WeixinMPAggregateRoot
    {
        public string AppId { get; set; }
        public string AccessToken { get; set; }
    }
}
