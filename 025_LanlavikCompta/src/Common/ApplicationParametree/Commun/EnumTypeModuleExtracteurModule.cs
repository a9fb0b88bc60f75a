namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de module d'un extracteur de module (pour l'instant que Comptabilité)
    /// </summary>
    public enum EnumTypeModuleExtracteurModule
    {
        Comptabilite
    }
}
