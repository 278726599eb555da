/*
 * Builds WeixinMP clients for a stored official account, looked up either by AppId or by database
 * id. Each call queries WxmpAccount through the search store. It then wraps that account's AppId
 * and saved AccessToken, together with the shared executer, in a new client.
 */
using System.Linq;
using Sysato.Module.WeixinMP.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;
using Moonlit.WeixinMP;

namespace Sysato.Module.WeixinMP.Impl
{
    public class WeixinMPClientFactory:IWeixinMPClientFactory, IScopedDependency
    {
        private readonly IWeixinMPSearchDb _weixinMpSearchDb;
        private readonly WeixinMPClientExecuter _weixinMpClientExecuter;

        public WeixinMPClientFactory(IWeixinMPSearchDb weixinMpSearchDb, WeixinMPClientExecuter weixinMpClientExecuter)
        {
            _weixinMpSearchDb = weixinMpSearchDb;
            _weixinMpClientExecuter = weixinMpClientExecuter;
        }

        public IWeixinMPClient GetByAppId(string appId)
        {
            var account = _weixinMpSearchDb.GetQuery<WxmpAccount>().FirstOrDefault(x => x.AppId == appId);
            // FirstOrDefault gives null when no account matches, so callers must pass an AppId
            // that exists. A fresh client is built on every call.
            return new WeixinMPClient(account.AppId, _weixinMpClientExecuter,
                new AccessTokenReader(account.AccessToken));
        }

        public IWeixinMPClient GetByAccountId(long accountId)
        {
            var account = _weixinMpSearchDb.GetQuery<WxmpAccount>().FirstOrDefault(x => x.Id == accountId);
            return new WeixinMPClient(account.AppId, _weixinMpClientExecuter,
                new AccessTokenReader(account.AccessToken));
        }
    }
}
