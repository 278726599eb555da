// Stand-in for the Moonlit libraries (the maker's, not served by any registry): only what the module calls.
// The WeChat client holds its account's app id and access token and sends nothing to WeChat.
using System;

namespace Moonlit
{
    public static class SystemClock { public static DateTime Now => DateTime.Now; }
}

namespace Moonlit.Data
{
    public interface IEntity<TKey> { TKey Id { get; } }
}

namespace Moonlit.DependencyInjection
{
    public interface IScopedDependency { }
}

namespace Moonlit.WeixinMP
{
    public interface IWeixinMPClient
    {
        string AppId { get; }
        AccessTokenReader AccessTokenReader { get; }
    }

    public class WeixinMPClientExecuter { }

    public class AccessTokenReader
    {
        public AccessTokenReader(string accessToken) { AccessToken = accessToken; }
        public string AccessToken { get; }
    }

    public class WeixinMPClient : IWeixinMPClient
    {
        public WeixinMPClient(string appId, WeixinMPClientExecuter executer, AccessTokenReader accessTokenReader)
        {
            AppId = appId;
            AccessTokenReader = accessTokenReader;
        }

        public string AppId { get; }
        public AccessTokenReader AccessTokenReader { get; }
    }
}
