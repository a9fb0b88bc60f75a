using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.MoteurComptable.Contrat;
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

        // Passage des échéances non comptabilisées de la période en écriture automatique : un contrat
        // sans échéancier est passé, les échéances des autres contrats changent de statut.
        [Fact]
        public void MiseAJourStatutEcheances_SkipsAContractWithoutSchedule()
        {
            var echeance = new EcheanceContratComptable { DateFacture = new DateTime(2024, 3, 1), StatutEcheanceContrat = EnumStatutEcheanceContrat.NonComptabilise };
            var contrats = new List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>
            {
                new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat(),
                new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat { Echeancier = new List<EcheanceContrat> { new EcheanceContrat { EcheanceComptable = echeance } } },
            };

            TransfertEcrituresContratRules.MiseAJourStatutEcheancesNonComptabiliseesEnComptabiliseesParApplication(contrats, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));

            Assert.Equal(EnumStatutEcheanceContrat.EcritureAutomatique, echeance.StatutEcheanceContrat);
        }
    }
}
