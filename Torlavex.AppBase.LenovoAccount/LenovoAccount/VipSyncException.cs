/*
 * Carries the reason a VIP sync or its query was refused.
 */
using System;

namespace Torlavex.AppBase.LenovoAccount
{
    public class VipSyncException : Exception
    {
        public VipSyncException(string message) : base(message)
        {
        }
    }
}
