namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Information de contexte utilisable dans une formule utilisateur
    /// </summary>
    public enum EnumTypeInformationContexte
    {
        ZoneLibre,
        ZoneParametrage,
        ZoneParametrageCloture,
        ModeFige,
        ProcessusFige
    }
}
