using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    public class ConsultationGLUIRulesTests
    {
        // Grand livre filtré sur le lettrage, vu à la fin de la période P : un mouvement est lettré
        // si son lettrage, total, est daté au plus tard à cette fin ; sinon (sans lettrage,
        // lettrage postérieur ou partiel) il est non lettré ; le filtre « tous » garde tout.
        [Fact]
        public void EstMvtCandidatFiltreLettre_JudgesTheMatchingAtTheEndOfThePeriod()
        {
            var finP = new DateTime(2026, 3, 31);
            var avant = new DateTime(2026, 3, 15);
            var apres = new DateTime(2026, 4, 15);

            Assert.True(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.Lettre, finP, avant, false));
            Assert.True(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.Lettre, finP, finP, false));
            Assert.False(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.Lettre, finP, apres, false));
            Assert.False(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.Lettre, finP, avant, true));
            Assert.False(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.Lettre, finP, null, false));

            Assert.False(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.NonLettre, finP, avant, false));
            Assert.True(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.NonLettre, finP, apres, false));
            Assert.True(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.NonLettre, finP, avant, true));
            Assert.True(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.NonLettre, finP, null, false));

            Assert.True(ConsultationGLUIRules.EstMvtCandidatFiltreLettre(EtatLettrage.Tous, finP, apres, true));
        }
    }
}
