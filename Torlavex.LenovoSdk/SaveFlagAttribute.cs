using System;

namespace Torlavex.LenovoSdk
{
    class SaveFlagAttribute : Attribute
    {
    }
}
