/*
 * Exercises the membership service end to end on a fresh SQLite database built in a random temp
 * folder. It creates a user and checks that a second user with the same name is refused. It then
 * checks that only the current password validates, both before and after a change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Web.Security;
using MVCRadGrid.Controllers;
using Xunit;

namespace MVCRadGrid.Tests
{
    public class AccountMembershipServiceTest
    {
        [Fact]
        public void CreatesValidatesAndChangesPasswords()
        {
            string folder = Directory.CreateDirectory(Path.GetTempPath() + Path.GetRandomFileName()).FullName;
            Process.Start("sqlite3", folder + "/aspnetdb.sqlite \".read aspnetdb.sql\"").WaitForExit();
            // A |DataDirectory| placeholder in a connection string resolves to this AppDomain
            // value, pointing it at the new folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            IMembershipService service = new AccountMembershipService();

            Assert.Equal(MembershipCreateStatus.Success, service.CreateUser("nancy", "secret1!", "nancy@example.com"));
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, service.CreateUser("nancy", "other12!", "other@example.com"));
            Assert.True(service.ValidateUser("nancy", "secret1!"));
            Assert.False(service.ValidateUser("nancy", "wrong12!"));
            Assert.True(service.ChangePassword("nancy", "secret1!", "changed2!"));
            Assert.False(service.ValidateUser("nancy", "secret1!"));
            Assert.True(service.ValidateUser("nancy", "changed2!"));
        }
    }
}
