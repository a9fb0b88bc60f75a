/*
 * Maps each TypeJournal value onto a TypeJournalV1 value through a single switch, and falls back
 * to Achat for any value the switch does not list.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Transformation des entités externes en internes pour la classe JournalV1.
    /// </summary>
    public static class JournalV1Transformation
    {
        /// <summary>
        /// Transformation du type journal.
        /// </summary>       
        public static TypeJournalV1 TransformerTypeJournal(TypeJournal typejnl)
        {
            // Each case returns directly, so there is no fall-through, and a TypeJournal member
            // without a case here yields Achat rather than an error.
            switch (typejnl)
            {
                case TypeJournal.Achat:
                    return TypeJournalV1.Achat;
                // Several pairs change name: ClotureExercice becomes Closture, OD becomes Diverses
                // and AN becomes OuvertureANouveau. The other cases keep the same member name.
                case TypeJournal.ClotureExercice:
                    return TypeJournalV1.Closture;
                case TypeJournal.Correspondance:
                    return TypeJournalV1.Correspondance;
                case TypeJournal.OD:
                    return TypeJournalV1.Diverses;
                case TypeJournal.AN:
                    return TypeJournalV1.OuvertureANouveau;
                case TypeJournal.Paye:
                    return TypeJournalV1.Paye;
                case TypeJournal.ReleveBancaire:
                    return TypeJournalV1.ReleveBancaire;
                case TypeJournal.ReleveCarteBancaire:
                    return TypeJournalV1.ReleveCarteBancaire;
                case TypeJournal.ReleveDeTaxe:
                    return TypeJournalV1.ReleveDeTaxe;
                case TypeJournal.RelevePret:
                    return TypeJournalV1.RelevePret;
                case TypeJournal.Tresorerie:
                    return TypeJournalV1.Tresorerie;
                case TypeJournal.Vente:
                    return TypeJournalV1.Vente;
                // Reached for values outside the listed members, such as an undefined integer cast
                // to TypeJournal, which therefore returns Achat.
                default:
                    return TypeJournalV1.Achat;
            }



        }


    }
}
