namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Classe contenant les alias de noms des champs renommés.
    /// </summary>
    static class ChampsRenommesReglement
    {
        /// <summary>
        /// Alias de nom de champ.
        /// </summary>
        public static string Reglement_ReglementImpaye_Date { get { return "Reglement_ReglementImpaye_Date"; } }
    }
}
