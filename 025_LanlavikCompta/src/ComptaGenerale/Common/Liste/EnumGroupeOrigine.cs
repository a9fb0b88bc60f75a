namespace Lanlavik.Compta.ComptaGenerale.Common.Liste
{
    /// <summary>
    /// Origine d'un groupe proposé dans les listes : dossier, contrat, ou saisi (inconnu).
    /// </summary>
    public enum EnumGroupeOrigine
    {
        Unknown,
        Dossier,
        Contrat
    }
}
