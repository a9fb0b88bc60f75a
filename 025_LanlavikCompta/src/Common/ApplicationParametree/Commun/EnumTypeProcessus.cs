namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de processus
    /// </summary>
    public enum EnumTypeProcessus
    {
        ReferentielServices,
        Generation,
        Import
    }
}
