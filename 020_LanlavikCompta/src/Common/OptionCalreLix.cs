namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Options disponibles dans CalreLix
    /// </summary>
    public enum OptionCalreLix
    {
        /// <summary>
        /// Valeur principale
        /// </summary>
        Aucune = 0,

        /// <summary>
        /// DEPRECATED - Conservée pour sérialisations existantes, ne sert plus ici (cf vérif invalide licence CALRELIX).
        /// </summary>
        SaisieClients = 1,

        /// <summary>
        /// DEPRECATED - Conservée pour sérialisations existantes, ne sert plus ici (cf vérif invalide licence CALRELIX).
        /// </summary>
        SaisieClientsTva = 2,

        /// <summary>
        /// DEPRECATED - Conservée pour sérialisations existantes, ne sert plus ici (cf vérif invalide licence CALRELIX).
        /// </summary>
        SaisieClientsComptabilite = 3,

        /// <summary>
        /// Lancement du programme existant avec option et sans écran
        /// </summary>
        LancementExeSimple = 4,

        /// <summary>
        /// DEPRECATED - Conservée pour sérialisations existantes, ne sert plus ici (cf vérif invalide licence CALRELIX).
        /// </summary>
        SaisieCharges = 5
    }
}
