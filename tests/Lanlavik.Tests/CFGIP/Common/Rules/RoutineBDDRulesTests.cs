using Lanlavik.CFGIP.Common.Rules;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common.Rules
{
    public class RoutineBDDRulesTests
    {
        // Le nom physique d'une base remplace le lecteur et les séparateurs du nom logique par "_",
        // le nom du fichier de sauvegarde les retire.
        [Fact]
        public void DonneNomPhysiqueDepuisNomLogique_FlattensTheLogicalPath()
        {
            Assert.Equal("C_Bases_COMPTA", RoutineBDDRules.DonneNomPhysiqueDepuisNomLogique(@"C:\Bases\COMPTA"));
            Assert.Equal("CBasesCOMPTA", RoutineBDDRules.DonneNomBackup(@"C:\Bases\COMPTA"));
        }
    }
}
