using System;

namespace Torlavex.LenovoSdk
{
    /// <summary>
    /// 标记该函数应该通过测试
    /// </summary>
    class MethodTestAttribute : Attribute
    {
    }
}
