using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Editions.DAS2;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions.DAS2
{
    public class BeneficiaireDAS2RulesTests
    {
        // La DAS2 déclare l'adresse du bénéficiaire en zones séparées : le numéro dans la voie,
        // l'indice bis/ter/quater, puis le nom de la voie sans eux (un nombre dans le nom de la voie y reste) ;
        // le code postal est repris tel quel.
        [Fact]
        public void InitialiserBeneficiaireDictionnaireDAS2AAdresse_SplitsTheStreetLineIntoNumberSuffixAndName()
        {
            BeneficiaireDictionnaireDAS2A avecIndice = new BeneficiaireDictionnaireDAS2A();
            BeneficiaireDictionnaireDAS2A sansIndice = new BeneficiaireDictionnaireDAS2A();

            BeneficiaireDAS2Rules.InitialiserBeneficiaireDictionnaireDAS2AAdresse(new Adresse { LibelleAdresse = "3bis rue des Lilas", CodePostal = "35000" }, avecIndice);
            BeneficiaireDAS2Rules.InitialiserBeneficiaireDictionnaireDAS2AAdresse(new Adresse { LibelleAdresse = "1 rue du 11 novembre" }, sansIndice);

            Assert.Equal(new[] { "3", "bis", "rue des Lilas", "35000" }, new[] { avecIndice.NumeroRue, avecIndice.ComplementNumeroRue, avecIndice.NomRue, avecIndice.CodePostal });
            Assert.Equal(new[] { "1", string.Empty, "rue du 11 novembre" }, new[] { sansIndice.NumeroRue, sansIndice.ComplementNumeroRue, sansIndice.NomRue });
        }
    }
}
