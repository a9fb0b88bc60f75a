namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Masque de saisie d'une écriture échangée
    /// </summary>
    public enum MasqueSaisieEcritureV1
    {
        Indetermine,
        Debutant,
        Confirme,
        Expert,
        Abonne,
        AchatVente,
        AchatVenteTTC,
        Effets,
        Financier,
        JournalPaie,
        Journalier,
        JournalierTTC
    }
}
