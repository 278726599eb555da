/*
 * Gives a client for a stored account, found by its app id or by its key.
 */
using Moonlit.WeixinMP;

namespace Sysato.Module.WeixinMP
{
    public interface IWeixinMPClientFactory
    {
        IWeixinMPClient GetByAppId(string appId);
        IWeixinMPClient GetByAccountId(long accountId);
    }
}
