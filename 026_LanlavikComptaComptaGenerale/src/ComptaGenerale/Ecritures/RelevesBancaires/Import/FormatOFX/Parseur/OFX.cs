namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// États du scanner lors de l'analyse du balisage.
    /// </summary>
    internal enum State
    {
        /// <summary>
        /// Initial is the first member, so it is also the default value of State: a field of this
        /// type that is never assigned starts in Initial. Members have no explicit values, so
        /// inserting or reordering them changes the underlying numbers of every later member.
        /// </summary>
        Initial,
        Markup,
        EndTag,
        Attr,
        AttrValue,
        Text,
        PartialTag,
        AutoClose,
        CData,
        PartialText,
        PseudoStartTag,
        Eof,
    }

    /// <summary>
    /// The transaction correction type as defined in the OFX signup schema.
    /// </summary>
    public enum TransactionCorrectionType
    {
        /// <summary>
        /// No correction needed
        /// </summary>
        [Description("No correction needed")]
        NA,

        /// <summary>
        /// Replace this transaction with one referenced by CORRECTFITID
        /// </summary>
        [Description("Replace this transaction with one referenced by CORRECTFITID")]
        Replace,

        /// <summary>
        /// Delete transaction
        /// </summary>
        [Description("Delete transaction")]
        Delete
    }
}
