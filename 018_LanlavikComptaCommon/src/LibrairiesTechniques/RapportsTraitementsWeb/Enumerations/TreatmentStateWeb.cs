using System.ComponentModel;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitementsWeb.Enumerations
{
    /// <summary>
    /// Énumérateur des états de traitements
    /// </summary>
    public enum TreatmentStateWeb
    {
        /// <summary>
        /// Le traitement est en cours
        /// </summary>
        [Description("Démarré")]
        Started = 0,
        
        /// <summary>
        /// Le traitement est terminé
        /// </summary>
        [Description("Terminé")]
        Ok = 1,
        
        /// <summary>
        /// Le traitement est terminé sur une erreur
        /// </summary>
        [Description("Terminé avec erreur(s)")]
        KO = 2,
        
        /// <summary>
        /// Le traitement est abandonné
        /// </summary>
        [Description("Abandonné")]
        Canceled = 3,
        
        /// <summary>
        /// Le traitement est terminé avec un avertissement
        /// </summary>
        [Description("Terminé avec avertissement(s)")]
        Warning = 4
    }
}
