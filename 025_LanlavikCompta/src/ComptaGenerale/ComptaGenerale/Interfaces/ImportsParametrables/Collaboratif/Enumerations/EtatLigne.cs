namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// EtatLigne
    /// </summary>
    public enum EtatLigne
    {
        Invalide,
        Avertissement,
        ANePasRecuperer,
        ARecuperer,
        Generee,
        Normale,
        Rejet,
        Rejete,
        Attention,
        AvecErreur,
        DejaImporte,
        IgnoreImport,
        Ignoree,
        Information,
        Injecte,
        Modifie,
        Normal,
        Ok,
        Prevalide,
        Warning
    }
}
