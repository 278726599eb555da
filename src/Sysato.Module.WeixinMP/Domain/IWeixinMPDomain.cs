/*
 * Marks module domain types as carrying a creation time.
 */
using System;

namespace Sysato.Module.WeixinMP.Domain
{
    public interface IWeixinMPDomain
    {
        DateTime CreatedAt { get; set; }
    }
}
