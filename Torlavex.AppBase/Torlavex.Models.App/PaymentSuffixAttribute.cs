using System;

namespace Torlavex.Models.App
{
    [AttributeUsage(AttributeTargets.Field)]
    public class PaymentSuffixAttribute : Attribute
    {
        public PaymentSuffixAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
