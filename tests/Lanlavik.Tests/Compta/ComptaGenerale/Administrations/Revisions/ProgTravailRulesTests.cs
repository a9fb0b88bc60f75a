using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.Revisions
{
    public class ProgTravailRulesTests
    {
        // Intervalle de comptes d'une branche : un compte de début non numérique est une erreur de
        // saisie rapportée, le contrôle d'ordre ne le lit pas comme un nombre.
        [Fact]
        public void ControlerIntervalleCompte_ReportsANonNumericAccount()
        {
            var intervalle = new ProgTrvBrancheIntervCpt { CptDebut = "41A000", CptFin = "411999" };

            var resultat = ProgTravailRules.ControlerIntervalleCompte(intervalle, () => intervalle.CptDebut, () => intervalle.CptFin);

            Assert.False(resultat.IsSuccess);
        }
    }
}
