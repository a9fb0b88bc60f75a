namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Noms des propriétés des informations de relevé bancaire d'une écriture, pour composer les chemins de dépendance
    /// </summary>
    public static class EcriUiInfosReleveBancairePropertyDescriptor
    {
        /// <summary>
        /// Nom de la propriété indiquant si l'opération est ventilée
        /// </summary>
        public const string EstVentileePropertyName = "EstVentilee";
    }
}
