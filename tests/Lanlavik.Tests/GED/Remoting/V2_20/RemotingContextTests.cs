using Lanlavik.GED.Remoting.V2_20;
using Xunit;

namespace Lanlavik.Tests.GED.Remoting.V2_20
{
    public class RemotingContextTests
    {
        // Le contexte de connexion à la GED ne s'écrit (journaux) qu'avec ses champs renseignés, dans un
        // ordre fixe ; le mot de passe n'y paraît que comme renseigné et le jeton d'accès jamais.
        [Fact]
        public void ToString_MasqueLeMotDePasseEtLeJeton()
        {
            var contexte = new RemotingContext(null, 3, " ", "jdupont", "secret", "jeton-123", "COMPTA");

            Assert.Equal("|DomainId=3|Login=jdupont|Password=<Filled>|RadicalApplication=COMPTA", contexte.ToString());
            Assert.Equal(string.Empty, new RemotingContext(null, 0, null, null, null, null, null).ToString());
        }
    }
}
