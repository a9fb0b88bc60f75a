using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using System;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Gère le rapport global de suppression d'un exercice qui est un traitement automatique
    /// </summary>
    public interface IGestionnaireRapportGlobalSuppressionExercicesClos
    {
        /// <summary>
        /// Initialise le rapport global de suppression d'exercice
        /// </summary>
        BusinessResult<Guid> InitialiserRapport();

        /// <summary>
        /// Alimente le rapport global de suppression d'exercice avec la ligne
        /// du nombre total d'exercices supprimés
        /// </summary>
        /// <param name="nbExercice">Le nombre d'exercices à supprimer</param>
        BusinessResult AlimenterRapportLigneCompteurTotal(int nbExercice);

        /// <summary>
        /// Alimente le rapport global de suppression d'exercice avec les informations d'un exercice clos qui vient d'être supprimé
        /// </summary>
        /// <param name="codeDossier">Le code du dossier associé à l'exercice</param>
        /// <param name="dateDebut">La date de début de l'exercice sélectionné</param>
        /// <param name="dateFin">La date de fin de l'exercice sélectionné</param>
        /// <param name="etat">L'état du traitement</param>
        BusinessResult AlimenterRapportLigneExercice(string codeDossier, DateTime dateDebut, DateTime dateFin, TreatmentState etat);

        /// <summary>
        /// Alimente le rapport global de suppression d'exercice avec un message
        /// </summary>
        /// <param name="message">Le message à insérer dans l'alimentation</param>
        BusinessResult AlimenterRapport(string message);

        /// <summary>
        /// Permet de clore le rapport global de suppression d'exercice avec les informations
        /// du nombre d'exercices supprimés, de la dernière date de fin supprimée et de l'état
        /// du traitement
        /// </summary>
        /// <param name="nbExoSup">Le nombre d'exercices supprimés</param>
        /// <param name="dateFin">La dernière date correspondant à un exercice supprimé</param>
        /// <param name="etat">L'état du traitement</param>
        BusinessResult CloturerRapport(int nbExoSup, DateTime? dateFin, TreatmentState etat);

    }
}
