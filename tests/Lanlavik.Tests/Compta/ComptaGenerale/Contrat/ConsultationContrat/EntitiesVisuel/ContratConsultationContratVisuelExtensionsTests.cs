using System;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public class ContratConsultationContratVisuelExtensionsTests
    {
        // La consultation des contrats montre les loyers de l'exercice comme cumul du contrat et la
        // TVA du calcul ; sans facture pour la dernière échéance, la date vaut la date minimale ;
        // sans calcul, la ligne garde ses montants.
        [Fact]
        public void ValoriserCalculContrat_ShowsTheYearRentsAndNoLastInvoiceAsMinValue()
        {
            var ligne = new ContratConsultationContratVisuel { MontantTVA = 5m, DateDerniereEcheance = new DateTime(2024, 1, 1) };

            ligne.ValoriserCalculContrat(null);
            Assert.Equal(5m, ligne.MontantTVA);

            ligne.ValoriserCalculContrat(new CalculContrat { MontantLoyersExercice = 1200m, MontantTVA = 240m });
            Assert.Equal(1200m, ligne.MontantCumulContrat);
            Assert.Equal(1200m, ligne.MontantLoyersExercice);
            Assert.Equal(240m, ligne.MontantTVA);
            Assert.Equal(DateTime.MinValue, ligne.DateDerniereEcheance);

            ligne.ValoriserCalculContrat(new CalculContrat { MontantLoyersExercice = 1200m, DerEchPeriodeDateFacture = new DateTime(2024, 11, 30) });
            Assert.Equal(new DateTime(2024, 11, 30), ligne.DateDerniereEcheance);
        }
    }
}
