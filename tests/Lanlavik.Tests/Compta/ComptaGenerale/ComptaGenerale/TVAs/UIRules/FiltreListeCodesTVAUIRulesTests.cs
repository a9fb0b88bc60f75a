using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public class FiltreListeCodesTVAUIRulesTests
    {
        private static readonly DateTime Juin2024 = new DateTime(2024, 6, 30);

        private static bool Affiche(FiltreCodeTVAUI filtre, DateTime? finValidite, TypeTauxTVA taux = null)
        {
            return FiltreListeCodesTVAUIRules.FiltrerListCodesTVA(filtre, finValidite, taux).Value;
        }

        // Le filtre des codes TVA actifs garde un code sans fin de validité ou valide jusqu'à la date
        // choisie (aucun si la date manque) ; le filtre des taux actifs écarte un taux dont la
        // période de validité ne contient pas sa date ; sans filtre coché, tout code est montré.
        [Fact]
        public void FiltrerListCodesTVA_KeepsCodesAndRatesValidAtTheChosenDates()
        {
            var sansFiltre = new FiltreCodeTVAUI();
            Assert.True(Affiche(sansFiltre, new DateTime(2020, 1, 31)));

            var codesActifs = new FiltreCodeTVAUI { EstCodeTVAActifCoche = true, DateCodeTVAActif = Juin2024 };
            Assert.True(Affiche(codesActifs, null));
            Assert.True(Affiche(codesActifs, new DateTime(2024, 12, 31)));
            Assert.False(Affiche(codesActifs, new DateTime(2024, 1, 31)));
            Assert.False(Affiche(new FiltreCodeTVAUI { EstCodeTVAActifCoche = true }, new DateTime(2024, 12, 31)));

            var tauxActifs = new FiltreCodeTVAUI { EstTauxActifCoche = true, DateTauxActif = Juin2024 };
            Assert.True(Affiche(tauxActifs, null, new TypeTauxTVA { DateDebutValidite = new DateTime(2024, 1, 1), DateFinValidite = new DateTime(2024, 12, 31) }));
            Assert.False(Affiche(tauxActifs, null, new TypeTauxTVA { DateDebutValidite = new DateTime(2023, 1, 1), DateFinValidite = new DateTime(2023, 12, 31) }));
        }
    }
}
