/*
 * Checks how CommandLineAuthenticationInputProvider turns the shared
 * CommandLineParameters.Default.Authentication section into a ClientAuthenticationInfo. The test
 * writes the section's fields between calls and clears every field it set in finally, because the
 * same section object stays in use after the test.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup.CommandLineInputProviders;
using Lanlavik.Security.Cryptography;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Startup.CommandLineInputProviders
{
    public class CommandLineAuthenticationInputProviderTests
    {
        /// <summary>
        /// Calls TryGetAuthenticationInfo with null for its first two arguments, starting the label
        /// at "avant" so the test can see the call overwrite it.
        /// </summary>
        private class Provider : CommandLineAuthenticationInputProvider
        {
            public ClientAuthenticationInfo Read(out string domainDataSetLabel, out BusinessResult br)
            {
                domainDataSetLabel = "avant";
                return TryGetAuthenticationInfo(null, null, ref domainDataSetLabel, out br);
            }
        }

        [Fact]
        public void SignIn_IsReadFromTheCommandLine_AndNeedsALogin()
        {
            CommandLineAuthenticationSection section = CommandLineParameters.Default.Authentication;
            string label;
            BusinessResult br;
            try
            {
                // No login: an error, no sign-in, and the data set label is emptied.
                ClientAuthenticationInfo info = new Provider().Read(out label, out br);
                Assert.Null(info);
                Assert.False(br.IsSuccess);
                // Even on failure the label comes back as an empty string, not the "avant" passed
                // in.
                Assert.Equal(string.Empty, label);

                // A login with a plain password, an empty client id and a refresh token.
                section.Login = "dupont";
                section.Password = "secret";
                section.ClientId = string.Empty;
                section.RefreshToken = "jeton";
                info = new Provider().Read(out label, out br);
                Assert.True(br.IsSuccess);
                // An empty ClientId is read as null, and with no domain set DomainId is -1.
                Assert.Null(info.ClientId);
                Assert.Equal(-1, info.DomainId);
                // A refresh token in the section sets UseRefreshToken.
                Assert.True(info.UseRefreshToken);

                // The encrypted password wins over the plain one.
                section.EncryptedPassword = SymetricCryptography.EncryptString("chiffre");
                section.RefreshToken = null;
                info = new Provider().Read(out label, out br);
                Assert.Equal("chiffre", info.UserPass);
                // With RefreshToken set back to null, UseRefreshToken turns false.
                Assert.False(info.UseRefreshToken);
            }
            finally
            {
                section.Login = null;
                section.Password = null;
                section.EncryptedPassword = null;
                section.ClientId = null;
                section.RefreshToken = null;
            }
        }
    }
}
