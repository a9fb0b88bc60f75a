using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Lanlavik.GED.Authentication;
using Xunit;

namespace Lanlavik.Tests.GED.Authentication
{
    public class AuthenticationInfoOwnerTests
    {
        // L'authentification propriétaire reçue du service GED s'écrit avec son type et son login, le mot
        // de passe n'y paraissant que comme renseigné, jamais en clair, et pas du tout s'il est vide.
        [Fact]
        public void ToString_NeMontreJamaisLeMotDePasse()
        {
            Assert.Equal(" [TypeName=AuthenticationInfoOwner] [UserLogin=jdoe] [UserPass=<Filled>]", Lire("jdoe", "s3cret").ToString());
            Assert.Equal(" [TypeName=AuthenticationInfoOwner] [UserLogin=jdoe]", Lire("jdoe", " ").ToString());
        }

        private static AuthenticationInfo Lire(string login, string motDePasse)
        {
            string xml = "<AUTH_INFO_ETY_OWNER xmlns=\"http://Lanlavik/GED/Authentication\">"
                + "<USR_LOG>" + login + "</USR_LOG><USR_PASS>" + motDePasse + "</USR_PASS></AUTH_INFO_ETY_OWNER>";
            using (var flux = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                return (AuthenticationInfo)new DataContractSerializer(typeof(AuthenticationInfoOwner)).ReadObject(flux);
            }
        }
    }
}
