/*
 * Wraps a membership provider behind IMembershipService, passing login checks, account creation,
 * password changes and the minimum password length through to it.
 */
using System.Web.Security;

namespace MVCRadGrid.Controllers {
    public class AccountMembershipService : IMembershipService {
        private MembershipProvider _provider;

        public AccountMembershipService()
            : this(null) {
        }

        /// <summary>
        /// A null provider falls back to the configured default, so the parameterless constructor
        /// always uses Membership.Provider.
        /// </summary>
        public AccountMembershipService(MembershipProvider provider) {
            _provider = provider ?? Membership.Provider;
        }

        public int MinPasswordLength {
            get {
                return _provider.MinRequiredPasswordLength;
            }
        }

        public bool ValidateUser(string userName, string password) {
            return _provider.ValidateUser(userName, password);
        }

        public MembershipCreateStatus CreateUser(string userName, string password, string email) {
            MembershipCreateStatus status;
            // Sends no question, answer or provider key and creates the account already approved;
            // the result comes back only through the status out parameter.
            _provider.CreateUser(userName, password, email, null, null, true, null, out status);
            return status;
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword) {
            MembershipUser currentUser = _provider.GetUser(userName, true /* userIsOnline */);
            return currentUser.ChangePassword(oldPassword, newPassword);
        }
    }
}
