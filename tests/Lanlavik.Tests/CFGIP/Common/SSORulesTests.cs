using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common
{
    public class SSORulesTests
    {
        // L'ouverture de l'espace web par authentification unique passe les paramètres en clair dans l'url,
        // suivis de la clé k : l'empreinte MD5 des paramètres de sécurité suivis de la clé partagée du portail ;
        // sans paramètre de sécurité, aucune url n'est produite.
        [Fact]
        public void GenereSSO_AppendsTheMd5KeyOfTheSecurityParametersToTheUrl()
        {
            Dictionary<string, string> enClair = new Dictionary<string, string> { { "u", "jdupont" }, { "t", "1734220800" } };

            BusinessResult<string> resultat = SSORules.GenereSSO(new List<string> { "jdupont", "1734220800" }, "cle-portail", enClair);
            BusinessResult<string> sansSecurite = SSORules.GenereSSO(new List<string>(), "cle-portail", enClair);

            Assert.True(resultat.IsSuccess);
            Assert.Equal("?u=jdupont&t=1734220800&k=3e58a5323d2160e6ba2ffd0fa9833afc", resultat.Value);
            Assert.False(sansSecurite.IsSuccess);
            Assert.Null(sansSecurite.Value);
        }
    }
}
