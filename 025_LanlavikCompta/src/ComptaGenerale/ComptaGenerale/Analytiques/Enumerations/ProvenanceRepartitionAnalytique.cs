namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Enumération ProvenanceRepartitionAnalytique (valeurs nommées par le code).
    /// </summary>
    public enum ProvenanceRepartitionAnalytique
    {
        ContratImmob,
        CrdEmprunt,
        GL,
        LigneEcriture
    }
}
