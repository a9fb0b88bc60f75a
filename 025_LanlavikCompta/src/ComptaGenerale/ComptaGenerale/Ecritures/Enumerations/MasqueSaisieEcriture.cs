namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Masque de saisie d'une écriture (fenêtre de saisie utilisée).
    /// </summary>
    public enum MasqueSaisieEcriture
    {
        /// <summary>
        /// Saisie normale (sur pièce).
        /// </summary>
        Normal,

        /// <summary>
        /// Saisie au bordereau.
        /// </summary>
        Bordereau,

        /// <summary>
        /// Saisie des achats.
        /// </summary>
        Achat,

        /// <summary>
        /// Saisie des ventes.
        /// </summary>
        Vente,

        /// <summary>
        /// Saisie de trésorerie.
        /// </summary>
        Tresorerie,

        /// <summary>
        /// Saisie des opérations diverses.
        /// </summary>
        OD,

        /// <summary>
        /// Saisie des achats et des ventes.
        /// </summary>
        AchatVente,

        /// <summary>
        /// Saisie des achats et des ventes en TTC.
        /// </summary>
        AchatVenteTTC,

        /// <summary>
        /// Saisie journalière.
        /// </summary>
        Journalier,

        /// <summary>
        /// Saisie journalière en TTC.
        /// </summary>
        JournalierTTC,

        /// <summary>
        /// Saisie du journal de paie.
        /// </summary>
        JournalPaie,

        /// <summary>
        /// Saisie des effets.
        /// </summary>
        Effets,

        /// <summary>
        /// Masque débutant.
        /// </summary>
        Debutant,

        /// <summary>
        /// Masque confirmé.
        /// </summary>
        Confirme,

        /// <summary>
        /// Masque expert.
        /// </summary>
        Expert,

        /// <summary>
        /// Masque abonné.
        /// </summary>
        Abonne,

        /// <summary>
        /// Masque financier.
        /// </summary>
        Financier,

        /// <summary>
        /// Saisie par journal.
        /// </summary>
        JournalSaisie,

        /// <summary>
        /// Saisie au journal courant par pièce.
        /// </summary>
        JournalCouranPiece,

        /// <summary>
        /// Saisie avec rappel des achats et des ventes.
        /// </summary>
        RappelAchatVente,
        Banque,
        Divers,
        Financial,
        Generale,
        IAS,
        IFRS,
        ModificationEcriture,
        MulticompteDivers,
        Releve,
        Reporting
    }
}
