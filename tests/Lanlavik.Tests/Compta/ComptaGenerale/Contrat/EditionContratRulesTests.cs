/*
 * Checks ObtenirDtPremiereEchSuivantUneDate on a contract whose schedule has one period starting
 * in January 2023 and one starting in April 2023, listed April first.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class EditionContratRulesTests
    {
        // Première échéance commençant à partir d'une date : la plus proche si elle existe, sinon
        // rien, même quand l'échéancier a des échéances plus anciennes.
        [Fact]
        public void ObtenirDtPremiereEchSuivantUneDate_RendNullSansEcheanceApresLaDate()
        {
            var contrat = new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat
            {
                Echeancier = new List<EcheanceContrat>
                {
                    new EcheanceContrat { EcheanceComptable = new EcheanceContratComptable { DateDebutPeriode = new DateTime(2023, 4, 1) } },
                    new EcheanceContrat { EcheanceComptable = new EcheanceContratComptable { DateDebutPeriode = new DateTime(2023, 1, 1) } },
                },
            };

            // From 1 February 2023 only the April period starts on or after the date, so April
            // 2023 is returned and January is ignored.
            Assert.Equal(new DateTime(2023, 4, 1), EditionContratRules.ObtenirDtPremiereEchSuivantUneDate(contrat, new DateTime(2023, 2, 1)));
            // From 1 January 2024 no period starts on or after the date, so the result is null
            // even though the schedule is not empty.
            Assert.Null(EditionContratRules.ObtenirDtPremiereEchSuivantUneDate(contrat, new DateTime(2024, 1, 1)));
        }
    }
}
