/*
 * Checks that the test account has administrative rights, that the permission built from
 * RequireAdministrativePermissionAttribute admits a principal in BUILTIN\Administrators and
 * refuses one that is not, and that SoftwareTrustVerification keeps certificates that verify,
 * failing only when none do or none parse.
 */
using System;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using BravaRex.Common.TrustVerification;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void TheMachinesUserHasAdministrativeRights()
        {
            var check = new SecurityCheck();
            // Holds only when the tests run under an administrative account.
            Assert.True(check.HasAdministrativeRights);
            check.AssertAdministrativePrivilege();
        }

        [Fact]
        public void AdministrativePermissionAdmitsOnlyAdministrators()
        {
            var permission = new RequireAdministrativePermissionAttribute(SecurityAction.Demand).CreatePermission();
            // Thread.CurrentPrincipal is set for the whole thread, so it is put back in the
            // finally block for the tests that follow.
            var original = Thread.CurrentPrincipal;
            try
            {
                Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("admin"), new[] { @"BUILTIN\Administrators" });
                // Demand checks the roles of Thread.CurrentPrincipal and must not throw for the
                // administrators role.
                permission.Demand();

                Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("user"), new[] { @"BUILTIN\Users" });
                Assert.Throws<SecurityException>(() => permission.Demand());
            }
            finally
            {
                Thread.CurrentPrincipal = original;
            }
        }

        private static byte[] TrustedRoot()
        {
            var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Takes the first root certificate in the machine store that verifies; First
                // throws if there is none, which fails every test that uses it.
                return store.Certificates.Cast<X509Certificate2>().First(c => c.Verify()).RawData;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// The trusted root with the last byte of its signature changed: it still parses, but no
        /// longer verifies.
        /// </summary>
        private static byte[] UntrustedCertificate()
        {
            byte[] data = TrustedRoot();
            data[data.Length - 1] ^= 0xFF;
            return data;
        }

        [Fact]
        public void KeepsTrustedCertificatesAndDropsTheRest()
        {
            // One certificate that verifies is enough for the constructor to succeed, even with
            // one that fails beside it.
            new SoftwareTrustVerification(new[] { TrustedRoot(), UntrustedCertificate() });

            // When every certificate parses but none verifies, the error says that all of them
            // failed.
            var error = Assert.Throws<ArgumentException>(() => new SoftwareTrustVerification(new[] { UntrustedCertificate() }));
            Assert.Contains("All provided certificate data failed", error.Message);

            // Bytes that do not parse as a certificate give a different message, one about valid
            // certificates.
            error = Assert.Throws<ArgumentException>(() => new SoftwareTrustVerification(new[] { new byte[] { 1, 2, 3 } }));
            Assert.Contains("valid certificates", error.Message);
        }
    }
}
