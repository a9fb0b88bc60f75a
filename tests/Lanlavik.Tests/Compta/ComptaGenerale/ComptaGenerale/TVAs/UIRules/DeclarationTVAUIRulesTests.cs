using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public class DeclarationTVAUIRulesTests
    {
        // Déclaration de TVA : les couples code / taux s'affichent autoliquidation hors de France,
        // puis autoliquidation marchés publics, puis TVA normale, puis les autres types, les codes
        // sans type en dernier ; à type égal par code (ordinal), puis par taux, un taux absent en
        // dernier.
        [Fact]
        public void TrierListeCodeTauxTVA_OrdersByTypeThenCodeThenRate()
        {
            CodeTauxTVA Ligne(TypeCodeTVA? type, string code, decimal? taux) => new CodeTauxTVA { TypeCodeTVA = type, CodeTVA = code, TauxTVA = taux };
            var normaleB = Ligne(TypeCodeTVA.TVANormale, "B", 20m);
            var mdp = Ligne(TypeCodeTVA.TVAAutoliquidationMDP, "Z", 20m);
            var hdf = Ligne(TypeCodeTVA.TVAAutoliquidationHDF, "Y", 5.5m);
            var normaleA20 = Ligne(TypeCodeTVA.TVANormale, "A", 20m);
            var normaleA55 = Ligne(TypeCodeTVA.TVANormale, "A", 5.5m);
            var sansType = Ligne(null, "0", 10m);
            var achats = Ligne(TypeCodeTVA.Achats, "0", 10m);
            var normaleASansTaux = Ligne(TypeCodeTVA.TVANormale, "A", null);

            var triee = DeclarationTVAUIRules.TrierListeCodeTauxTVA(new List<CodeTauxTVA> { normaleB, mdp, hdf, normaleA20, normaleA55, sansType, achats, normaleASansTaux });

            Assert.Equal(new[] { hdf, mdp, normaleA55, normaleA20, normaleASansTaux, normaleB, achats, sansType }, triee.ToArray());
        }

        // Ligne de synthèse : un TTC saisi se répartit en HT et TVA selon le taux (sans taux, tout
        // est HT) ; un HT saisi avec un taux recalcule la TVA et le TTC, sans taux il garde la TVA
        // saisie et refait seulement le TTC.
        [Fact]
        public void CalculerMontantsSelonTTCEtHT_RecomputeTheLineFromTheEditedAmount()
        {
            var ttc = DeclarationTVAUIRules.CalculerMontantsSelonTTC(new DeclarationTVASyntheseUI { MontantTTC = 120m, Taux = 20m });
            Assert.Equal(100m, ttc.MontantHT);
            Assert.Equal(20m, ttc.MontantTVA);
            Assert.Equal(20m, ttc.TauxCalcul);

            var ttcSansTaux = DeclarationTVAUIRules.CalculerMontantsSelonTTC(new DeclarationTVASyntheseUI { MontantTTC = 120m, MontantTVA = 7m });
            Assert.Equal(120m, ttcSansTaux.MontantHT);
            Assert.Equal(0m, ttcSansTaux.MontantTVA);
            Assert.Null(ttcSansTaux.TauxCalcul);

            var ht = DeclarationTVAUIRules.CalculerMontantsSelonHT(new DeclarationTVASyntheseUI { MontantHT = 250m, Taux = 5.5m, MontantTVA = 1m });
            Assert.Equal(13.75m, ht.MontantTVA);
            Assert.Equal(263.75m, ht.MontantTTC);
            Assert.Equal(5.5m, ht.TauxCalcul);

            var htSansTaux = DeclarationTVAUIRules.CalculerMontantsSelonHT(new DeclarationTVASyntheseUI { MontantHT = 100m, MontantTVA = 7m });
            Assert.Equal(7m, htSansTaux.MontantTVA);
            Assert.Equal(107m, htSansTaux.MontantTTC);
        }

        // Indépendance vis-à-vis de la dernière déclaration : après une déclaration précédente
        // clôturée en mode complétude, les modes indépendant, encaissement et manuel sont forcés
        // indépendants ; toute autre déclaration précédente annule l'indépendance ; sans
        // déclaration précédente, l'état en cours est gardé.
        [Fact]
        public void CalculerEtatIndepDerniereDecl_ForcesIndependenceOnlyAfterAClosedCompletudeReturn()
        {
            DateTime? finPrecedente = new DateTime(2026, 3, 31);
            bool Calculer(DateTime? fin, EtatDeclarationTVA etat, ModeCalculDeclarationTVA modePrecedent, ModeCalculDeclarationTVA mode, bool enCours)
                => DeclarationTVAUIRules.CalculerEtatIndepDerniereDecl(fin, etat, modePrecedent, mode, enCours);

            Assert.True(Calculer(finPrecedente, EtatDeclarationTVA.Cloturee, ModeCalculDeclarationTVA.Completude, ModeCalculDeclarationTVA.Independant, false));
            Assert.True(Calculer(finPrecedente, EtatDeclarationTVA.Cloturee, ModeCalculDeclarationTVA.Completude, ModeCalculDeclarationTVA.Encaissement, false));
            Assert.True(Calculer(finPrecedente, EtatDeclarationTVA.Cloturee, ModeCalculDeclarationTVA.Completude, ModeCalculDeclarationTVA.Manuel, false));

            Assert.False(Calculer(finPrecedente, EtatDeclarationTVA.Cloturee, ModeCalculDeclarationTVA.Completude, ModeCalculDeclarationTVA.Delta, true));
            Assert.False(Calculer(finPrecedente, EtatDeclarationTVA.Ouverte, ModeCalculDeclarationTVA.Completude, ModeCalculDeclarationTVA.Independant, true));
            Assert.False(Calculer(finPrecedente, EtatDeclarationTVA.Cloturee, ModeCalculDeclarationTVA.Delta, ModeCalculDeclarationTVA.Independant, true));

            Assert.True(Calculer(null, EtatDeclarationTVA.Ouverte, ModeCalculDeclarationTVA.Delta, ModeCalculDeclarationTVA.Delta, true));
            Assert.False(Calculer(null, EtatDeclarationTVA.Cloturee, ModeCalculDeclarationTVA.Completude, ModeCalculDeclarationTVA.Independant, false));
        }

        // Liste des déclarations : sans premier exercice complet, le filtre de dates se fait sur le
        // second exercice ; une déclaration hors de cet exercice n'est pas affichée.
        [Fact]
        public void EstDeclarationAAfficher_FiltersOnTheSecondYearWhenTheFirstIsMissing()
        {
            var parametre = new DeclarationTVALookupModuleParams { DateDebutExercice2 = new DateTime(2026, 1, 1), DateFinExercice2 = new DateTime(2026, 12, 31) };

            Assert.False(DeclarationTVAUIRules.EstDeclarationAAfficher(parametre, new DeclarationTVA { DateDeclaration = new DateTime(2025, 6, 30) }));
            Assert.True(DeclarationTVAUIRules.EstDeclarationAAfficher(parametre, new DeclarationTVA { DateDeclaration = new DateTime(2026, 6, 30) }));
        }
    }
}
