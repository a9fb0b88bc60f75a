/*
 * Checks the order that PlanComptableComparer gives to contract chart-of-accounts entries. Six
 * accounts are listed in their expected order and every pair is compared in both directions. The
 * Compte helper builds an entry from its code, radical, level and origin.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat.RulesVisuel
{
    public class PlanComptableComparerTests
    {
        private static CompteContratSaisieVisuel Compte(string code, string radical, EnumNiveauCompte niveau, EnumProvenance provenance)
        {
            return new CompteContratSaisieVisuel { Code = code, RadicalAssocie = radical, NiveauCompte = niveau, Provenance = provenance };
        }

        // Plan comptable des contrats : les comptes se rangent par radical, le compte principal en
        // tête de son radical puis les comptes de détail par code ; à code égal, le compte du
        // dossier, puis celui de l'étalon, puis celui livré par Lanlavik.
        [Fact]
        public void Compare_OrdersByRadicalMainAccountFirstThenByOrigin()
        {
            // Radical 612 comes before 6132, so this detail account heads the list.
            var detail612 = Compte("612000", "612", EnumNiveauCompte.Detail, EnumProvenance.Dossier);
            // These three principal accounts share code and radical and differ only by Provenance,
            // in the order Dossier, Etalon, Lanlavik.
            var principal6132Dossier = Compte("6132", "6132", EnumNiveauCompte.Principal, EnumProvenance.Dossier);
            var principal6132Etalon = Compte("6132", "6132", EnumNiveauCompte.Principal, EnumProvenance.Etalon);
            var principal6132Lanlavik = Compte("6132", "6132", EnumNiveauCompte.Principal, EnumProvenance.Lanlavik);
            // The detail accounts of radical 6132 come after all of its principal accounts, and
            // among themselves by code, so 613200 comes before 613210.
            var detail613200 = Compte("613200", "6132", EnumNiveauCompte.Detail, EnumProvenance.Dossier);
            var detail613210 = Compte("613210", "6132", EnumNiveauCompte.Detail, EnumProvenance.Dossier);

            // The array is the expected order, so every later element must compare greater than
            // every earlier one.
            var ordre = new[] { detail612, principal6132Dossier, principal6132Etalon, principal6132Lanlavik, detail613200, detail613210 };
            var comparateur = new PlanComptableComparer();
            // Each pair i<j is tested both ways: the 15 pairs give 30 asserts, which catch an
            // asymmetric comparer as well as a wrong order.
            for (int i = 0; i < ordre.Length; i++)
            {
                for (int j = i + 1; j < ordre.Length; j++)
                {
                    // The message names both accounts, so a failure shows which pair is out of
                    // order.
                    Assert.True(comparateur.Compare(ordre[i], ordre[j]) < 0, $"{ordre[i].Code}/{ordre[i].Provenance} avant {ordre[j].Code}/{ordre[j].Provenance}");
                    Assert.True(comparateur.Compare(ordre[j], ordre[i]) > 0, $"{ordre[j].Code}/{ordre[j].Provenance} après {ordre[i].Code}/{ordre[i].Provenance}");
                }
            }
        }
    }
}
