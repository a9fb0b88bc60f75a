namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de processus concerné par une version
    /// </summary>
    public enum EnumTypeProcessusConcerne
    {
        Embarque,
        Maj
    }
}
