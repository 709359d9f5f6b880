using System;

namespace Torlavex.AppBase.Account
{
    public class LoginException : Exception
    {
        public LoginException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Marks an account kind that logs in as the device rather than as a person.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceAccountAttribute : Attribute
    {
    }
}
