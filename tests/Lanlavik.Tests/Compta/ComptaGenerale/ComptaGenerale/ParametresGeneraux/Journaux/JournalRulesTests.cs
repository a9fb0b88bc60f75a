using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    public class JournalRulesTests
    {
        // Un journal mouvementé ne quitte pas le type bilan d'ouverture et n'y entre pas ; passer
        // d'à-nouveaux à un autre type n'est qu'un avertissement ; sans mouvements tout est permis.
        [Fact]
        public void ControlerModificationTypeJournal_RefusesOpeningBalanceChangesOnceMoved()
        {
            Assert.False(JournalRules.ControlerModificationTypeJournal(3, TypeJournal.BilanOuverture, TypeJournal.Achat).IsSuccess);
            Assert.False(JournalRules.ControlerModificationTypeJournal(3, TypeJournal.Vente, TypeJournal.BilanOuverture).IsSuccess);

            var versAutre = JournalRules.ControlerModificationTypeJournal(3, TypeJournal.AN, TypeJournal.Achat);
            Assert.True(versAutre.IsSuccess);
            Assert.Single(versAutre.AllWarnings());

            Assert.False(JournalRules.ControlerModificationTypeJournal(0, TypeJournal.BilanOuverture, TypeJournal.Achat).HasViolations());
            Assert.False(JournalRules.ControlerModificationTypeJournal(null, TypeJournal.AN, TypeJournal.Achat).HasViolations());
        }

        // Le journal créé est arrêté à la fin du dernier exercice clos, sinon la veille du premier
        // exercice ouvert.
        [Fact]
        public void DonnerDateCloture_PrefersTheLastClosedYear()
        {
            Assert.Equal(new DateTime(2023, 12, 31), JournalRules.DonnerDateCloture(new DateTime(2023, 12, 31), new DateTime(2024, 7, 1)));
            Assert.Equal(new DateTime(2024, 6, 30), JournalRules.DonnerDateCloture((DateTime?)null, new DateTime(2024, 7, 1)));
        }
    }
}
