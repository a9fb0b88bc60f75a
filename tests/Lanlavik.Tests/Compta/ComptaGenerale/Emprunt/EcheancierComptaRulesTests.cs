using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Echeancier;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class EcheancierComptaRulesTests
    {
        private static EcheanceEmprunt Echeance(DateTime date, int numeroOrdre, EnumStatutEcheanceEmprunt statut)
        {
            return new EcheanceEmprunt
            {
                ComplementsEcheances = new ComplementsEcheanceEmprunt { DateEcheance = date, Statut = statut },
                EcheanceComptable = new EcheanceEmpruntComptable { DateOrigine = date, NumeroOrdre = numeroOrdre },
            };
        }

        // Remboursement anticipé d'un emprunt non modifiable : l'échéance non payée d'un exercice
        // clos est verrouillée, elle reste et passe remboursée ; seule celle d'après est supprimée.
        [Fact]
        public void RemboursementParAnticipation_GardeLesEcheancesVerrouillees()
        {
            EcheanceEmprunt close = Echeance(new DateTime(2023, 6, 30), 1, EnumStatutEcheanceEmprunt.Prevue);
            EcheanceEmprunt ouverte = Echeance(new DateTime(2024, 6, 30), 1, EnumStatutEcheanceEmprunt.Prevue);
            var echeancier = new List<EcheanceEmprunt> { close, ouverte };

            EcheancierComptaRules.RemboursementParAnticipation(echeancier, false, new DateTime(2023, 12, 31), null, null, new DateTime(2024, 3, 31), 5000m,
                out List<EcheanceEmprunt> supprimees, out List<EcheanceEmprunt> remboursees, out EcheanceEmprunt definitive);

            Assert.Equal(new[] { ouverte }, supprimees);
            Assert.Equal(new[] { close }, remboursees);
            Assert.Equal(new[] { close, definitive }, echeancier);
        }

        // Sur un emprunt modifiable, la date de visa bloque seule les saisies : la date de clôture
        // ne compte pas, la date de blocage est celle du visa.
        [Fact]
        public void ObtenirDateDateBlocageLaPlusRecente_PrendLeVisaSurUnEmpruntModifiable()
        {
            var visa = new DateTime(2024, 3, 31);

            Assert.Equal(visa, EcheancierComptaRules.ObtenirDateDateBlocageLaPlusRecente(true, new DateTime(2023, 12, 31), visa, null));
            Assert.Equal(visa, EcheancierComptaRules.ObtenirDateDateBlocageLaPlusRecente(false, null, null, visa));
        }

        // Sans exercice clos, une échéance antérieure au dernier visa de l'emprunt est verrouillée.
        [Fact]
        public void VerifierVerrouillageEcheance_VerrouilleAvantLeVisaSansExerciceClos()
        {
            var date = new DateTime(2024, 2, 29);

            Assert.Equal(EnumTypeVerrouillageEcheanceEmprunt.Verrouillage,
                EcheancierComptaRules.VerifierVerrouillageEcheance(date, date, EnumStatutEcheanceEmprunt.Prevue, true, null, new DateTime(2024, 3, 31), null));
        }

        // Recalcul de l'échéancier : une échéance remboursée de numéro 2 à sa date est conservée,
        // le recalcul part de l'échéance qui la suit.
        [Fact]
        public void ObtenirDateRecalcul_ConserveLEcheanceRembourseeDeNumero2()
        {
            var echeancier = new List<EcheanceEmprunt>
            {
                Echeance(new DateTime(2024, 1, 31), 1, EnumStatutEcheanceEmprunt.Prevue),
                Echeance(new DateTime(2024, 2, 29), 1, EnumStatutEcheanceEmprunt.Prevue),
                Echeance(new DateTime(2024, 2, 29), 2, EnumStatutEcheanceEmprunt.Rembourse),
                Echeance(new DateTime(2024, 3, 31), 1, EnumStatutEcheanceEmprunt.Prevue),
            };

            EcheancierComptaRules.ObtenirDateRecalcul(echeancier, new DateTime(2024, 1, 31), 1, true, null, null, null, out DateTime? dateRecalcul, out int? numeroOrdreRecalcul);

            Assert.Equal(new DateTime(2024, 3, 31), dateRecalcul);
            Assert.Equal(1, numeroOrdreRecalcul);
        }
    }
}
