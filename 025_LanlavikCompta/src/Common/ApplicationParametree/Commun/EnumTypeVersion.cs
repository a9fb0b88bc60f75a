namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type d'une version du paramétrage
    /// </summary>
    public enum EnumTypeVersion
    {
        Majeure,
        Intermediaire,
        Administrative,
        Officielle
    }
}
