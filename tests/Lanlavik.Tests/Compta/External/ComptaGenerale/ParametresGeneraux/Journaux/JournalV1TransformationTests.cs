using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux;
using Xunit;

namespace Lanlavik.Tests.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    public class JournalV1TransformationTests
    {
        // Le type d'un journal publié en V1 suit son type interne, y compris sous un autre nom (clôture,
        // opérations diverses, à-nouveaux) ; un type sans équivalent V1 est publié comme journal d'achats.
        [Theory]
        [InlineData(TypeJournal.Vente, TypeJournalV1.Vente)]
        [InlineData(TypeJournal.ReleveBancaire, TypeJournalV1.ReleveBancaire)]
        [InlineData(TypeJournal.ClotureExercice, TypeJournalV1.Closture)]
        [InlineData(TypeJournal.OD, TypeJournalV1.Diverses)]
        [InlineData(TypeJournal.AN, TypeJournalV1.OuvertureANouveau)]
        [InlineData(TypeJournal.Caisse, TypeJournalV1.Achat)]
        public void TransformerTypeJournal_DonneLeTypeV1Correspondant(TypeJournal typeJournal, TypeJournalV1 attendu)
        {
            Assert.Equal(attendu, JournalV1Transformation.TransformerTypeJournal(typeJournal));
        }
    }
}
