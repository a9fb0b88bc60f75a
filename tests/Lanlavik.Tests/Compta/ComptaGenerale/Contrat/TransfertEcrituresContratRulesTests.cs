using Lanlavik.Compta.ComptaGenerale.Contrat;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class TransfertEcrituresContratRulesTests
    {
        private static string Journal(bool contratEnSimulation, bool cocheSimulation, bool situation)
        {
            return TransfertEcrituresContratRules.ObtenirCodeJournalODClotureSelonContexte(contratEnSimulation, cocheSimulation, situation, "OD", "SIT");
        }

        // Transfert des écritures de contrats (OD de clôture) : une OD en situation va toujours au
        // journal de situation ; sinon, seul un contrat en simulation dont l'OD coche la simulation
        // y va, les autres vont au journal de l'OD.
        [Fact]
        public void ObtenirCodeJournalODClotureSelonContexte_UsesTheSituationJournalForSituationsAndTickedSimulations()
        {
            Assert.Equal("SIT", Journal(false, false, true));
            Assert.Equal("SIT", Journal(true, false, true));
            Assert.Equal("SIT", Journal(true, true, false));
            Assert.Equal("OD", Journal(true, false, false));
            Assert.Equal("OD", Journal(false, true, false));
        }
    }
}
