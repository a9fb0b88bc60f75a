using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.Plateforme.Accesseurs.Transverses
{
    public class ErreurPlateformeHelperTests
    {
        // Le code d'erreur de la plateforme donne le type d'erreur (BadRequest pour un code inconnu) ;
        // le message de la plateforme l'emporte, sinon la ressource se déduit du code coupé au dernier
        // souligné (PI_ELRENEX_0003 -> ...Erreurs.PI_ELRENEX.0003) ; une erreur sans code est ignorée.
        [Fact]
        public void TransformerErreurPlateformeEnBusinessResult_TraduitLeCodeEnTypeEtEnRessource()
        {
            var br = new BusinessResult();

            ErreurPlateformeHelper.TransformerErreurPlateformeEnBusinessResult(new BusinessResultViolation { Code = "PI_ELRENEX_0003" }, br);
            ErreurPlateformeHelper.TransformerErreurPlateformeEnBusinessResult(new BusinessResultViolation { Code = "PI_AD_0001", Message = "Domaine absent" }, br);
            ErreurPlateformeHelper.TransformerErreurPlateformeEnBusinessResult(new BusinessResultViolation { Code = "PI_XX_9999", Message = "Autre" }, br);
            ErreurPlateformeHelper.TransformerErreurPlateformeEnBusinessResult(new BusinessResultViolation { Message = "Sans code" }, br);

            var erreurs = br.AllErrors().ToList();
            Assert.Equal(3, erreurs.Count);
            Assert.Equal(COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNexDomaineIconnu, erreurs[0].ErrorKind);
            Assert.Equal("ComptaGenerale.Echanges.Plateforme.Erreurs.PI_ELRENEX.0003", erreurs[0].IdResource.Single());
            Assert.Equal(COBusinessErrorKinds.Echanges.Plateforme.DomaineInexistant, erreurs[1].ErrorKind);
            Assert.Equal("Domaine absent", erreurs[1].IdResource.Single());
            Assert.Equal(COBusinessErrorKinds.Echanges.Plateforme.BadRequest, erreurs[2].ErrorKind);
        }
    }
}
