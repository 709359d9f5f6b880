/*
 * Refreshing a user reruns LoginAsync and ignores the user passed in. Logout only completes a
 * task, and KeepLogin is always true.
 */
using System;
using System.Threading.Tasks;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Models.App;

namespace Torlavex.AppBase
{
    internal partial class MicrosoftAccount : AccountBase
    {
        public override bool KeepLogin => true;
        private Windows.System.User _msUser;

        public override async Task<User> UpdateUserAsync(User user)
        {
            return await LoginAsync();
        }

        public override Task LogoutAsync()
        {
            return Task.CompletedTask;
        }
    }
}
