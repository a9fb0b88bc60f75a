using System;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;
using Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class MigrateurImmobilisationsParadoxVersWebRulesTests
    {
        // Migration des immobilisations vers le Web : le code d'acquisition de l'ancienne base est
        // traduit, un code inconnu devient un achat signalé par un avertissement.
        [Fact]
        public void ObtenirModeAcquisition_TraduitLeCode_EtSignaleUnCodeInconnu()
        {
            var resultat = new BusinessResult();
            var immo = new IMMOMigrationVersWebInterop { Cpte = "2154", Immo = 12, Lib = "Tour", Modacq = "ap" };
            Assert.Equal(AcquisitionTypeImport.InProgressAcquisition, MigrateurImmobilisationsParadoxVersWebRules.ObtenirModeAcquisition(immo, resultat));
            Assert.Empty(resultat.AllWarnings());

            immo.Modacq = "zz";
            Assert.Equal(AcquisitionTypeImport.Purchase, MigrateurImmobilisationsParadoxVersWebRules.ObtenirModeAcquisition(immo, resultat));
            Assert.Single(resultat.AllWarnings());
        }

        // Une immobilisation financière (23, 26, 27) ne passe que non amortie ; un amortissement
        // dérogatoire ou en attente l'exclut aussi.
        [Fact]
        public void Eligibilite_ExclutLesImmobilisationsFinancieresAmortiesEtLesModesNonRepris()
        {
            var resultat = new BusinessResult();
            var immo = new IMMOMigrationVersWebInterop { Cpte = "2761", Immo = 3, Lib = "Dépôt", Modamt = "li" };
            Assert.False(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonTypeImmobilisationEtTypeAmortissement(immo, resultat));
            immo.Modamt = "na";
            Assert.True(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonTypeImmobilisationEtTypeAmortissement(immo, resultat));

            immo.Modamt = "dd";
            Assert.False(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonModeAmortissement(immo, resultat));
            Assert.Equal(2, resultat.AllWarnings().Count);
        }

        // Le plan comptable ("ma") est repris comme le plan fiscal ; un code de plan inconnu est
        // écarté avec un avertissement.
        [Fact]
        public void EstImmobilisationEligibleSelonTypeAmortissement_RepriseDuPlanComptable()
        {
            var resultat = new BusinessResult();
            var immo = new IMMOMigrationVersWebInterop { Cpte = "2154", Immo = 7, Lib = "Presse", Typamt = "ma" };
            Assert.True(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonTypeAmortissement(immo, resultat));
            Assert.Empty(resultat.AllWarnings());

            immo.Typamt = "mi";
            Assert.False(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonTypeAmortissement(immo, resultat));
            Assert.Single(resultat.AllWarnings());
        }

        // Une immobilisation cédée avant le début de l'exercice n'est pas reprise ; cédée le jour
        // même ou non cédée, elle l'est.
        [Fact]
        public void EstImmobilisationEligibleSelonDateCession_ComparerAuDebutDExercice()
        {
            var debut = new DateTime(2024, 1, 1);
            Assert.True(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonDateCession(null, debut));
            Assert.True(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonDateCession(new DateTime(2024, 1, 1, 15, 0, 0), debut));
            Assert.False(MigrateurImmobilisationsParadoxVersWebRules.EstImmobilisationEligibleSelonDateCession(new DateTime(2023, 12, 31), debut));
        }
    }
}
