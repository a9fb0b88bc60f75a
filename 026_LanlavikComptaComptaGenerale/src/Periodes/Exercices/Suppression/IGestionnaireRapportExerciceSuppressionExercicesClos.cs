using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;


using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Gère le rapport de suppression d'un exercice qui est un traitement automatique
    /// </summary>
    public interface IGestionnaireRapportExerciceSuppressionExercicesClos : IGestionnaireRapportTraitement
    {
        /// <summary>
        /// Permet d'initialiser le rapport de suppression d'exercice
        /// </summary>
        /// <param name="codeDossier">Le code du dossier</param>
        /// <param name="dateDebut">La date de début de l'exercice</param>
        /// <param name="dateFin">La date de fin de l'exercice</param>
        /// <param name="idFonctionnel">L'id du dossier</param>
        /// <returns>Erreur ou succès de l'initialisation</returns>
        BusinessResult<Guid> InitialiserRapport(string codeDossier, DateTime dateDebut, DateTime dateFin, Guid idFonctionnel);

        /// <summary>
        /// Permet d'alimenter le rapport
        /// </summary>
        /// <param name="exerciceSup">Exercice contenant les informations à insérer dans l'alimentation</param>
        /// <param name="codeDossier">Le code du dossier associé à l'exercice</param>
        /// <param name="libelleDossier">Le libelle du dossier associé à l'exercice</param>
        /// <param name="etat">L'état du traitement</param>
        /// <param name="messageErreur">Le message d'erreur éventuel</param>
        BusinessResult AlimenterRapport(ExerciceSupprimable exerciceSup, string codeDossier, string libelleDossier, TreatmentState etat, string messageErreur);

        /// <summary>
        /// Permet d'inscrire l'état final du traitement automatique de suppression d'exercice
        /// </summary>
        /// <param name="etat">L'état final du traitement de suppression d'exercice</param>
        BusinessResult CloturerRapport(TreatmentState etat);

        /// <summary>
        /// Permet de Reinitialiser les attributs privés de cette classe à la fin du traitement.
        /// </summary>
        void Reinitialiser();
    }
}
