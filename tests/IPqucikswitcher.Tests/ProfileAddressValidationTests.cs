using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace IPqucikswitcher.Tests
{
    /// <summary>
    /// Calls the profile dialog's address check, which uses no WPF, in the program's own net48
    /// build.
    /// </summary>
    public class ProfileAddressValidationTests
    {
        private static bool IsValidIP(string address)
        {
            // This project's output is tests/IPqucikswitcher.Tests/bin/<Configuration>/net10.0.
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var program = Path.Combine(output.Parent.Parent.Parent.Parent.Parent.FullName,
                "IPqucikswitcher", "bin", output.Parent.Name, "net48", "IPqucikswitcher.exe");
            var common = Assembly.LoadFrom(program).GetType("IPqucikswitcher.Common", true);
            return (bool)common.GetMethod("IsValidIP").Invoke(null, new object[] { address });
        }

        [Fact]
        public void AddressesNeedExactlyFourOctetsUpTo255()
        {
            Assert.True(IsValidIP("192.168.1.10"));
            Assert.False(IsValidIP("256.1.1.1"));
            Assert.False(IsValidIP("1.2.3.4.5"));
            Assert.False(IsValidIP("ip 1.2.3.4"));
        }
    }
}
