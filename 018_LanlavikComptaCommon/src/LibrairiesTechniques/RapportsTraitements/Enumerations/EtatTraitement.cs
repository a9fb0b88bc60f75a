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
        Avertissement = 5,

        /// <summary>
        /// Le traitement du transfert est en cours
        /// </summary>
        [EnumValueDescription("EnCoursTraitement", 5)]
        EnCoursTraitement = 6,

        /// <summary>
        /// L'exécution du traitement est en cours
        /// </summary>
        [EnumValueDescription("ExecutionEnCours", 6)]
        ExecutionEnCours = 7,

        /// <summary>
        /// Le traitement s'est terminé avec succès
        /// </summary>
        [EnumValueDescription("TermineAvecSucces", 7)]
        TermineAvecSucces = 8,

        /// <summary>
        /// Le traitement s'est terminé en échec
        /// </summary>
        [EnumValueDescription("TermineAvecEchec", 8)]
        TermineAvecEchec = 9,

        /// <summary>
        /// Le traitement est en erreur
        /// </summary>
        [EnumValueDescription("EnErreur", 9)]
        EnErreur = 10,

        /// <summary>
        /// Le traitement est en erreur, en attente d'une action de l'utilisateur
        /// </summary>
        [EnumValueDescription("EnErreurInteraction", 10)]
        EnErreurInteraction = 11,

        /// <summary>
        /// Le traitement a été annulé suite à une erreur
        /// </summary>
        [EnumValueDescription("AnnuleErreur", 11)]
        AnnuleErreur = 12,

        /// <summary>
        /// Le traitement a été abandonné
        /// </summary>
        [EnumValueDescription("Abandonne", 12)]
        Abandonne = 13,

        /// <summary>
        /// Le traitement est fermé
        /// </summary>
        [EnumValueDescription("Ferme", 13)]
        Ferme = 14,

        /// <summary>
        /// Le traitement est finalisé
        /// </summary>
        [EnumValueDescription("Finalise", 14)]
        Finalise = 15
    }
}
