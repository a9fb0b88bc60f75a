namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de module d'un écran de travail
    /// </summary>
    public enum EnumTypeModuleEcranTravail
    {
        Mono,
        Liste,
        Module,
        GrilleEcran,
        Comptabilite,
        AssistantGenerique,
        AssistantDomaineActivite,
        ConfigurationConsolidation
    }
}
