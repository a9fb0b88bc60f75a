namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Classe qui regroupe les noms des sections du flux de chargement des règlements des tiers
    /// </summary>
    public static class CstSectionChargementStreaming
    {
        /// <summary>
        /// Nom de la section des échéances
        /// </summary>
        public static readonly string Echeances = "ECHEANCES";
    }
}
