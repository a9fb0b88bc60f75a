using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations
{
    /// <summary>
    /// Valeurs possibles de l'état d'avancement d'un traitement
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatTraitement")]
    public enum EtatTraitement
    {
        /// <summary>
        /// Tous les états
        /// </summary>
        [EnumValueDescription("Tous")]
        Tous = 0,

        /// <summary>
        /// Le traitement est en cours
        /// </summary>
        [EnumValueDescription("EnCours", 0)]
        EnCours = 1,

        /// <summary>
        /// Le traitement est terminé
        /// </summary>
        [EnumValueDescription("Termine", 1)]
        Termine = 2,

        /// <summary>
        /// Le traitement est terminé sur une erreur
        /// </summary>
        [EnumValueDescription("Erreur", 2)]
        Erreur = 3,

        /// <summary>
        /// L'utilisateur a demandé l'abandon du traitement
        /// </summary>
        [EnumValueDescription("Abandon", 3)]
        Abandon = 4,

        /// <summary>
        /// Le traitement s'est terminé sur un avertissement
        /// </summary>
        [EnumValueDescription("Avertissement", 4)]
        Avertissement = 5
    }
}
