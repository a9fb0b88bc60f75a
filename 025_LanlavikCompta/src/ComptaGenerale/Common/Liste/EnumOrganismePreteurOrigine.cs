namespace Lanlavik.Compta.ComptaGenerale.Common.Liste
{
    /// <summary>
    /// Origine d'un organisme prêteur proposé dans les listes : dossier, contrat, ou saisi (inconnu).
    /// </summary>
    public enum EnumOrganismePreteurOrigine
    {
        Unknown,
        Dossier,
        Contrat
    }
}
