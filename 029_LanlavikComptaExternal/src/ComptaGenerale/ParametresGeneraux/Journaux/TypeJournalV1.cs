/*
 * Lists the journal kinds carried by JournalV1.TypeJournal, which the service fills through
 * JournalV1Transformation.TransformerTypeJournal.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Type d'un journal échangé
    /// </summary>
    public enum TypeJournalV1
    {
        /// <summary>
        /// With no explicit values, members are numbered from zero in declaration order, so Achat
        /// is the default and reordering changes their numbers.
        /// </summary>
        Achat,
        Vente,
        Tresorerie,
        Diverses,
        AN,
        OuvertureANouveau,
        Situation,
        Closture,
        Correspondance,
        Paye,
        ReleveBancaire,
        ReleveCarteBancaire,
        ReleveDeTaxe,
        RelevePret
    }
}
