/*
 * Config model that carries a login way name and a list of activity entries whose type and dates
 * are plain strings.
 */
using System;
using System.Security.Cryptography;

namespace MelreTix.Models.Json
{
    /// <summary>
    /// CurrentLoginWay falls back to LenovoLY for a null or empty name. Otherwise Enum.Parse needs
    /// an exact, case-sensitive LoginWay name and throws on anything else.
    /// </summary>
    public class QnyConfigService
    {
        public LoginWay CurrentLoginWay
        {
            get
            {
                if (string.IsNullOrEmpty(this.LoginWay))
                {
                    return MelreTix.Models.LoginWay.LenovoLY;
                }
                else
                {
                    return (LoginWay)Enum.Parse(typeof(LoginWay), this.LoginWay);
                }
            }
        }

        public string LoginWay { get; set; }

        public Festivals[] Festivals { get; set; }
    }

    public class Festivals
    {
        public string TypeOfActivity { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }

    }

}
