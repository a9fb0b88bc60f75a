using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.LienISAEDI.Rules;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Xunit;

namespace Lanlavik.Tests.Compta.External.LienISAEDI
{
    public class LienISAEDIServiceV2RulesTests
    {
        // Un assujetti mensuel ou trimestriel dépose la CA3 ; un assujetti annuel ou à l'exercice dépose
        // la CA12 (dossier général) ou la CA12A (dossier agricole) ; un non-assujetti, une périodicité
        // inconnue ou un type de dossier absent pour la CA12 ne donnent aucune déclaration.
        [Theory]
        [InlineData(InformationAssujetissement.Total, PeriodiciteTVA.Mensuelle, TypeDossier.Agricole, "CA3")]
        [InlineData(InformationAssujetissement.Partiel, PeriodiciteTVA.Trimestrielle, null, "CA3")]
        [InlineData(InformationAssujetissement.Total, PeriodiciteTVA.Annuelle, TypeDossier.General, "CA12")]
        [InlineData(InformationAssujetissement.Total, PeriodiciteTVA.Exercice, TypeDossier.Agricole, "CA12A")]
        [InlineData(InformationAssujetissement.Total, PeriodiciteTVA.Annuelle, null, null)]
        [InlineData(InformationAssujetissement.NonAssujetti, PeriodiciteTVA.Mensuelle, TypeDossier.General, null)]
        [InlineData(InformationAssujetissement.Total, null, TypeDossier.General, null)]
        [InlineData(null, PeriodiciteTVA.Mensuelle, TypeDossier.General, null)]
        public void DeterminerCodeDeclTVAPourAbreviationTypeDeclaTVA_DonneLaDeclarationDeLaPeriodiciteEtDuTypeDeDossier(
            InformationAssujetissement? assujettissement, PeriodiciteTVA? periodicite, TypeDossier? typeDossier, string attendu)
        {
            Assert.Equal(attendu, LienISAEDIServiceV2Rules.DeterminerCodeDeclTVAPourAbreviationTypeDeclaTVA(assujettissement, periodicite, typeDossier));
        }

        // Sans exercice dans la période exportée, l'exercice fictif commence le lendemain de la fin du
        // dernier exercice (quel que soit l'ordre de la liste) et finit un an après cette fin.
        [Fact]
        public void CreerExerciceFictif_SuitLeDernierExerciceSurUnAn()
        {
            var exercices = new List<Exercice>
            {
                new Exercice { DtDeb = new DateTime(2023, 1, 1), DtFin = new DateTime(2023, 12, 31) },
                new Exercice { DtDeb = new DateTime(2022, 1, 1), DtFin = new DateTime(2022, 12, 31) },
            };

            Exercice fictif = LienISAEDIServiceV2Rules.CreerExerciceFictif(exercices);

            Assert.Equal(new DateTime(2024, 1, 1), fictif.DtDeb);
            Assert.Equal(new DateTime(2024, 12, 31), fictif.DtFin);
        }

        // Une convention trouvée dans un dictionnaire reste acquise quand un dictionnaire suivant
        // n'a pas sa variable.
        [Fact]
        public void DeduireConventionsEDI_GardeLaConventionTrouveeDansUnDictionnairePrecedent()
        {
            var dossier = new BellatroDossierV2();
            var dictionnaires = new List<Dictionnaire>
            {
                new Dictionnaire { ListeVariables = new List<Variable> { new Variable { Code = "FLTRTVA", ListeValeurs = new List<ValeurVariableDico> { new ValeurVariableDico { Valeur = true } } } } },
                new Dictionnaire { ListeVariables = new List<Variable>() },
            };

            LienISAEDIServiceV2Rules.DeduireConventionsEDI(dossier, dictionnaires);

            Assert.True(dossier.ConventionEDITVA);
        }
    }
}
