using IO.Intercom.Android.Models;
using Java.Interop;
using Xunit;

namespace Talmetra.Mobile.OTHVAC.Tests
{
    public class IntercomBindingTests
    {
        [Fact]
        public void UserBuilderValuesReadBackFromTheBuiltUser()
        {
            var builder = new User.Builder();
            var user = builder.WithUserId("u-7").WithEmail("ann@example.com").Build();

            // A with* call returns its own builder; a value kept after Build is not in the user.
            Assert.Same(builder, builder.WithIntercomId("ic-1"));
            Assert.IsType<User>(user);
            Assert.Equal("u-7", user.UserId);
            Assert.Equal("ann@example.com", user.Email);
            Assert.Null(user.IntercomId);
            Assert.Contains(JniCallLog.Calls, c => c.ToString() == "io/intercom/android/sdk/models/User$Builder.withEmail(\"ann@example.com\")");
        }
    }
}
