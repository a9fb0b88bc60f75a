namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de traitement d'un rapport
    /// </summary>
    public enum EnumTypeTraitement
    {
        RapportJournal,
        RapportVersioning,
        RapportVersioningSecurise
    }
}
